using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace BrivoVia.Pages
{
    /// <summary>
    /// The Our Team page, reached from the top bar and the drawer; MainLayout frames it.
    /// </summary>
    [Route("/team")]
    public class Team : ComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddMarkupContent(0, "<h1>Our Team</h1>");
        }
    }
}
