/*
 * Renders the whole App through the router, the way a browser would, and checks what each address
 * shows. The home page must show its own content, the tools row, the footer and back-to-top.
 * Top-bar and drawer addresses must show their pages inside the layout. An unknown address must
 * show the not-found alert. Leaving home must unsubscribe the shared theme service's handler.
 */
using System.Reflection;
using Bunit;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;

namespace BrivoVia.Tests
{
    public class AppTests : SiteTestContext
    {
        [Fact]
        public void Home_ShowsInsideLayout_WithToolsRowFooterAndBackToTop()
        {
            var cut = Render<App>();

            Assert.NotNull(cut.Find("header.mud-appbar"));
            Assert.Contains("Welcome to BrivoVia4", cut.Find("h1").TextContent);
            Assert.Contains("Alex & Sam", cut.Markup);
            var tools = cut.FindAll(".alati img").Select(img => img.GetAttribute("src")).ToArray();
            Assert.Equal(new[] { "images/image1.svg", "images/image2.svg", "images/image3.svg", "images/image4.svg", "images/image5.svg", "images/image6.png" }, tools);
            // Each tool image must exist under wwwroot, so a renamed or missing file fails here
            // rather than showing a broken image.
            Assert.All(tools, src => Assert.True(File.Exists(Path.Combine(WebRoot, src)), src));
            Assert.Equal("BrivoVia", cut.Find("footer").TextContent);
            Assert.NotNull(cut.Find(".mud-scroll-to-top"));
        }

        [Fact]
        public void TopBarAndDrawerAddresses_ShowTheirPagesInsideLayout_IgnoringCase()
        {
            var cut = Render<App>();
            var navigation = Services.GetRequiredService<NavigationManager>();

            // bUnit's NavigationManager makes the router re-render, and WaitForAssertion retries
            // until the new page's heading appears.
            navigation.NavigateTo("/projects");
            cut.WaitForAssertion(() => Assert.Equal("Projects", cut.Find(".mud-main-content h1").TextContent));
            // The capitalised "/Team" and "/Contact" show that routes match regardless of letter
            // case.
            navigation.NavigateTo("/Team");
            cut.WaitForAssertion(() => Assert.Equal("Our Team", cut.Find(".mud-main-content h1").TextContent));
            navigation.NavigateTo("/Contact");
            cut.WaitForAssertion(() => Assert.Equal("Get in touch", cut.Find(".mud-main-content h2").TextContent));
            Assert.NotNull(cut.Find("header.mud-appbar"));
        }

        [Fact]
        public void UnknownAddress_ShowsNotFoundTextInsideLayout()
        {
            // Navigating before the first render means the router starts on the unknown address.
            Services.GetRequiredService<NavigationManager>().NavigateTo("/nowhere");

            var cut = Render<App>();

            Assert.Contains("nothing at this address", cut.Find("p[role=alert]").TextContent);
            Assert.NotNull(cut.Find("header.mud-appbar"));
        }

        [Fact]
        public void LeavingHome_DropsIndexHandlerFromThemeService()
        {
            var cut = Render<App>();
            var theme = Services.GetRequiredService<ThemeService>();
            // The private OnChange field holds the event's handlers and is null once none remain,
            // so after leaving home it must go from non-null to null.
            var handlers = typeof(ThemeService).GetField("OnChange", BindingFlags.Instance | BindingFlags.NonPublic);
            Assert.NotNull(handlers.GetValue(theme));

            Services.GetRequiredService<NavigationManager>().NavigateTo("/projects");

            cut.WaitForAssertion(() => Assert.Null(handlers.GetValue(theme)));
        }
    }
}
