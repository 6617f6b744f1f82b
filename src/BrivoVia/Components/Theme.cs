using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;

namespace BrivoVia.Components
{
    /// <summary>
    /// Top-bar theme switch: its icon shows the current mode, and a click flips the shared
    /// ThemeService flag, whose OnChange re-renders the pages that read it.
    /// </summary>
    public class Theme : ComponentBase
    {
        [Inject] private ThemeService ThemeService { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudIconButton>(0);
            builder.AddAttribute(1, "Icon", ThemeService.IsDarkMode ? Icons.Material.Filled.DarkMode : Icons.Material.Filled.LightMode);
            builder.AddAttribute(2, "Color", Color.Inherit);
            builder.AddAttribute(3, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, ToggleTheme));
            builder.CloseComponent();
        }

        private void ToggleTheme()
        {
            ThemeService.IsDarkMode = !ThemeService.IsDarkMode;
        }
    }
}
