/*
 * Checks two home-page widgets. The clock must show the local time as hh:mm:ss, tick, and freeze
 * once disposed. The carousel's Next arrow must walk four slides in order and wrap back to the
 * first.
 */
using Bunit;
using BrivoVia.Components;

namespace BrivoVia.Tests
{
    public class ComponentTests : SiteTestContext
    {
        [Fact]
        public async Task Clock_ShowsLocalTimeAndTicks_UntilDisposed()
        {
            var cut = Render<Time>();
            var shown = cut.Find(".custom-clock").TextContent;
            Assert.Matches(@"^\d\d:\d\d:\d\d$", shown);
            // Reads the shown time as today's time of day, which must lie within two seconds of
            // now.
            Assert.InRange((DateTime.Now - DateTime.Today.Add(TimeSpan.Parse(shown))).Duration().TotalSeconds, 0, 2);

            cut.WaitForAssertion(() => Assert.NotEqual(shown, cut.Find(".custom-clock").TextContent), TimeSpan.FromSeconds(3));

            // Dispose runs on the renderer's dispatcher, and the 1.5 s wait afterwards would catch
            // any further tick.
            await cut.InvokeAsync(cut.Instance.Dispose);
            var stopped = cut.Find(".custom-clock").TextContent;
            await Task.Delay(1500);
            Assert.Equal(stopped, cut.Find(".custom-clock").TextContent);
        }

        [Fact]
        public void Carousel_NextArrowWalksFourSlidesInArrayOrder()
        {
            var cut = Render<Carousel>();
            var slides = new List<(string Src, string Alt)>();

            // Five captures over four slides: the fifth proves Next wraps from the last slide back
            // to the first.
            for (var i = 0; i < 5; i++)
            {
                var image = cut.Find(".mud-carousel-transition-fade-in img");
                slides.Add((image.GetAttribute("src"), image.GetAttribute("alt")));
                cut.Find("button[aria-label=Next]").Click();
            }

            Assert.Equal(new[] { ("images/4.jpeg", "1"), ("images/5.jpeg", "2"), ("images/6.jpeg", "3"), ("images/7.jpeg", "4"), ("images/4.jpeg", "1") }, slides);
            Assert.Equal(4, cut.FindAll("button[aria-label^=Index]").Count);
            Assert.All(slides, slide => Assert.True(File.Exists(Path.Combine(WebRoot, slide.Src)), slide.Src));
        }
    }
}
