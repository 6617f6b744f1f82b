using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace BrivoVia.Components
{
    /// <summary>
    /// Site footer under the page body, showing the site's name.
    /// </summary>
    public class Footer : ComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "footer");
            builder.AddAttribute(1, "style", "text-align: center; padding: 16px;");
            builder.AddContent(2, "BrivoVia");
            builder.CloseElement();
        }
    }
}
