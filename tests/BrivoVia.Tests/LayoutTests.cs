/*
 * Checks MainLayout on its own. The menu button must toggle the drawer, and a close raised by the
 * drawer itself must be written back into the layout's state. The layout's stylesheet must exist
 * under wwwroot, hide the top-bar links on narrow windows, and define both theme classes.
 */
using System.Text.RegularExpressions;
using Bunit;
using BrivoVia.Components;
using Microsoft.AspNetCore.Components;
using MudBlazor;
using MudBlazor.Extensions;

namespace BrivoVia.Tests
{
    public class LayoutTests : SiteTestContext
    {
        [Fact]
        public async Task MenuButton_OpensAndClosesDrawer_AndDrawerOwnCloseIsWrittenBack()
        {
            // Body is set to an empty fragment because only the layout's own markup is under test.
            var cut = Render<MainLayout>(parameters => parameters.Add(layout => layout.Body, (RenderFragment)(body => { })));
            var drawer = cut.FindComponent<MudDrawer>();
            // Relies on the menu button being the first MudIconButton in the layout's markup.
            void ClickMenu() => cut.FindComponents<MudIconButton>()[0].Find("button").Click();
            Assert.False(drawer.Instance.GetState(state => state.Open));

            ClickMenu();
            Assert.True(drawer.Instance.GetState(state => state.Open));
            ClickMenu();
            Assert.False(drawer.Instance.GetState(state => state.Open));

            ClickMenu();
            // Simulates the drawer closing itself; the next click opening it again shows the
            // layout stored false rather than flipping a stale true.
            await cut.InvokeAsync(() => drawer.Instance.OpenChanged.InvokeAsync(false));
            Assert.False(drawer.Instance.GetState(state => state.Open));
            ClickMenu();
            Assert.True(drawer.Instance.GetState(state => state.Open));
        }

        [Fact]
        public void LayoutStylesheet_Resolves_AndHidesTopBarLinksOnNarrowWindows()
        {
            var cut = Render<MainLayout>(parameters => parameters.Add(layout => layout.Body, (RenderFragment)(body => { })));
            var href = cut.Find("link[rel=stylesheet]").GetAttribute("href");

            var css = File.ReadAllText(Path.Combine(WebRoot, href));

            // Six top-bar elements carry hidden-mobile, and the media query must set display: none
            // on them below some pixel width.
            Assert.Equal(6, cut.FindAll(".hidden-mobile").Count);
            Assert.Matches(new Regex(@"@media \(max-width: [\d.]+px\) \{\s*\.hidden-mobile \{\s*display: none"), css);
            Assert.Contains(".darkmode {", css);
            Assert.Contains(".lightmode {", css);
        }
    }
}
