/*
 * Renders a MudBlazor carousel of four fixed images. BuildRenderTree configures the carousel from
 * private flags and passes RenderItems as its child content. RenderItems emits one carousel item
 * per image path, and each item's content comes from RenderImage, which wraps a MudImage in a
 * full-height flex div.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;

namespace BrivoVia.Components
{
    public class Carousel : ComponentBase
    {
        /// <summary>
        /// Paths are relative to the app's base address; adding or removing an entry changes the
        /// slide count with no other edits.
        /// </summary>
        private static readonly string[] images =
        {
            "images/4.jpeg",
            "images/5.jpeg",
            "images/6.jpeg",
            "images/7.jpeg"
        };

        private bool arrows = true;
        private bool bullets = true;
        private bool enableSwipeGesture = true;
        private bool autocycle = true;

        /// <summary>
        /// Applied to every item by RenderItems, not to the carousel itself.
        /// </summary>
        private Transition transition = Transition.Fade;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudCarousel<object>>(0);
            builder.AddAttribute(1, "class", "mud-carousel");
            builder.AddAttribute(2, "style", "margin: 0 auto;");
            builder.AddAttribute(3, "ShowArrows", arrows);
            builder.AddAttribute(4, "ShowBullets", bullets);
            builder.AddAttribute(5, "EnableSwipeGesture", enableSwipeGesture);
            builder.AddAttribute(6, "AutoCycle", autocycle);
            // The method group is cast so the attribute receives a RenderFragment that the
            // carousel can invoke with its own builder.
            builder.AddAttribute(7, "ChildContent", (RenderFragment)RenderItems);
            builder.CloseComponent();
        }

        private void RenderItems(RenderTreeBuilder builder)
        {
            for (var i = 0; i < images.Length; i++)
            {
                // Sequence numbers stay fixed across loop iterations, because Blazor's diffing
                // expects one number per source position, not one per item.
                builder.OpenComponent<MudCarouselItem>(8);
                builder.AddAttribute(9, "class", "mud-carousel-item");
                builder.AddAttribute(10, "Transition", transition);
                // Alt text is the one-based position, so images[0] gets alt "1" and images[3] gets
                // "4".
                builder.AddAttribute(11, "ChildContent", RenderImage(images[i], (i + 1).ToString()));
                builder.CloseComponent();
            }
        }

        private static RenderFragment RenderImage(string src, string alt) => builder =>
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "d-flex");
            builder.AddAttribute(2, "style", "height:100%");
            builder.OpenComponent<MudImage>(3);
            builder.AddAttribute(4, "Src", src);
            builder.AddAttribute(5, "class", "mud-carousel-image");
            builder.AddAttribute(6, "Alt", alt);
            builder.CloseComponent();
            builder.CloseElement();
        };
    }
}
