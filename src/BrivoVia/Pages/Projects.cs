using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace BrivoVia.Pages
{
    /// <summary>
    /// The Projects page, reached from the top bar and the drawer; MainLayout frames it.
    /// </summary>
    [Route("/projects")]
    public class Projects : ComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddMarkupContent(0, "<h1>Projects</h1>");
        }
    }
}
