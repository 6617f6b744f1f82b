/*
 * Checks that the theme switch turns the home intro's div from lightmode to darkmode and back, and
 * that ThemeService raises OnChange only when IsDarkMode actually changes value.
 */
using Bunit;
using BrivoVia.Components;
using Microsoft.Extensions.DependencyInjection;

namespace BrivoVia.Tests
{
    public class ThemeTests : SiteTestContext
    {
        [Fact]
        public void ThemeSwitch_TurnsHomeIntroDarkAndBackToLight()
        {
            var cut = Render<App>();
            Assert.NotNull(cut.Find("div.lightmode"));

            cut.FindComponent<Theme>().Find("button").Click();
            Assert.NotNull(cut.Find("div.darkmode"));
            Assert.True(Services.GetRequiredService<ThemeService>().IsDarkMode);

            cut.FindComponent<Theme>().Find("button").Click();
            Assert.NotNull(cut.Find("div.lightmode"));
        }

        [Fact]
        public void ThemeService_RaisesOnChangeOnlyOnRealChange()
        {
            // Built directly, outside DI, so only this test's handler counts raises.
            var theme = new ThemeService();
            var raised = 0;
            theme.OnChange += () => raised++;

            // False is already the value, so no raise; of the two trues only the first changes the
            // value.
            theme.IsDarkMode = false;
            Assert.Equal(0, raised);
            theme.IsDarkMode = true;
            theme.IsDarkMode = true;
            Assert.Equal(1, raised);
        }
    }
}
