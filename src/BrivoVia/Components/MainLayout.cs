/*
 * Builds the site-wide page frame for a Blazor app using MudBlazor components, writing the render
 * tree by hand instead of from Razor markup. It stacks the MudBlazor providers, a top app bar with
 * nav buttons, a theme control and a clock, a side drawer menu, the routed page body and a footer.
 * The only mutable state is `_drawerOpen`. The app bar's menu button flips it through
 * `ToggleDrawer`, and the drawer writes it back through `OpenChanged`, so both stay in agreement.
 */
using System.Linq;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components.Routing;
using MudBlazor;

namespace BrivoVia.Components
{
    /// <summary>
    /// Layout component, so the router hands each page's content to it through the inherited `Body`
    /// fragment.
    /// </summary>
    public class MainLayout : LayoutComponentBase
    {
        /// <summary>
        /// Starts false, so the drawer begins closed. It is read on every render and changed only
        /// by the menu button and the drawer's own `OpenChanged` callback.
        /// </summary>
        private bool _drawerOpen;

        /// <summary>
        /// Sequence numbers are fixed literals that rise through the method, as Blazor's diffing
        /// expects each source position to keep the same number on every render. When inserting or
        /// moving nodes, give them new constant numbers rather than computing them, or updates may
        /// replace whole subtrees or mismatch attributes.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // MudBlazor's theme, dialog and snackbar services render through these three
            // providers, so they sit at the top of the frame, ahead of any content that uses them.
            builder.OpenComponent<MudThemeProvider>(0);
            builder.CloseComponent();
            builder.AddMarkupContent(1, "\r\n");
            builder.OpenComponent<MudDialogProvider>(2);
            builder.CloseComponent();
            builder.AddMarkupContent(3, "\r\n");
            builder.OpenComponent<MudSnackbarProvider>(4);
            builder.CloseComponent();
            // The custom stylesheet link is written as raw markup, so it is emitted exactly as the
            // string gives it.
            builder.AddMarkupContent(5, "\r\n<link rel=\"stylesheet\" href=\"css/StylesCustom.css\" asp-append-version=\"true\">\r\n\r\n\r\n");

            builder.OpenComponent<MudLayout>(6);
            builder.AddAttribute(7, "ChildContent", (RenderFragment)(layout =>
            {
                layout.OpenComponent<MudAppBar>(8);
                layout.AddAttribute(9, "Style", "height:60px;");
                layout.AddAttribute(10, "ChildContent", (RenderFragment)(appBar =>
                {
                    appBar.OpenComponent<MudIconButton>(11);
                    appBar.AddAttribute(12, "Icon", Icons.Material.Filled.Menu);
                    appBar.AddAttribute(13, "Color", Color.Primary);
                    appBar.AddAttribute(14, "Edge", Edge.Start);
                    // Creating the callback with `this` as receiver makes the component re-render
                    // after `ToggleDrawer` runs. That is why `ToggleDrawer` does not call
                    // `StateHasChanged` itself.
                    appBar.AddAttribute(15, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, ToggleDrawer));
                    appBar.CloseComponent();
                    appBar.AddMarkupContent(16, "\r\n        ");
                    appBar.OpenComponent<Theme>(17);
                    appBar.CloseComponent();
                    // This spacer and the one after the Contact button both grow to fill spare
                    // width. Together they center the nav buttons between the theme control and
                    // the clock.
                    appBar.AddMarkupContent(18, "\r\n        <div class=\"hidden-mobile\" style=\"flex-grow: 1;\"></div>\r\n        ");

                    appBar.OpenComponent<MudButton>(19);
                    appBar.AddAttribute(20, "Href", "/");
                    appBar.AddAttribute(21, "StartIcon", Icons.Material.Filled.Home);
                    appBar.AddAttribute(22, "Class", "mr-8 hidden-mobile");
                    appBar.AddAttribute(23, "ChildContent", (RenderFragment)(text => text.AddContent(24, "Home")));
                    appBar.CloseComponent();
                    appBar.AddMarkupContent(25, "\r\n        ");

                    appBar.OpenComponent<MudButton>(26);
                    appBar.AddAttribute(27, "Href", "/projects");
                    appBar.AddAttribute(28, "StartIcon", Icons.Material.Filled.LibraryBooks);
                    appBar.AddAttribute(29, "Class", "mr-8 hidden-mobile");
                    appBar.AddAttribute(30, "ChildContent", (RenderFragment)(text => text.AddContent(31, "Projects")));
                    appBar.CloseComponent();
                    appBar.AddMarkupContent(32, "\r\n        ");

                    appBar.OpenComponent<MudButton>(33);
                    appBar.AddAttribute(34, "Href", "/team");
                    appBar.AddAttribute(35, "StartIcon", Icons.Material.Filled.People);
                    appBar.AddAttribute(36, "Class", "mr-8 hidden-mobile");
                    appBar.AddAttribute(37, "ChildContent", (RenderFragment)(text => text.AddContent(38, "Our Team")));
                    appBar.CloseComponent();
                    appBar.AddMarkupContent(39, "\r\n        ");

                    appBar.OpenComponent<MudButton>(40);
                    appBar.AddAttribute(41, "Href", "/contact");
                    appBar.AddAttribute(42, "StartIcon", Icons.Material.Filled.Phone);
                    // The Contact button is the last in the row, so unlike the others it has no
                    // `mr-8` right margin.
                    appBar.AddAttribute(43, "Class", "hidden-mobile");
                    appBar.AddAttribute(44, "ChildContent", (RenderFragment)(text => text.AddContent(45, "Contact")));
                    appBar.CloseComponent();
                    appBar.AddMarkupContent(46, "\r\n        <div class=\"hidden-mobile\" style=\"flex-grow: 1;\"></div>\r\n        ");

                    // The clock component handles its own once-a-second refresh, so the layout
                    // never has to re-render to keep it current.
                    appBar.OpenComponent<Time>(47);
                    appBar.CloseComponent();
                }));
                layout.CloseComponent();
                layout.AddMarkupContent(48, "\r\n\r\n    ");

                layout.OpenComponent<MudDrawer>(49);
                layout.AddAttribute(50, "Elevation", 2);
                layout.AddAttribute(51, "ClipMode", DrawerClipMode.Never);
                // `Breakpoint.Lg` ties the drawer's responsive behavior to MudBlazor's large
                // breakpoint. `ClipMode.Never` keeps it from being clipped under the app bar.
                layout.AddAttribute(52, "Breakpoint", Breakpoint.Lg);
                layout.AddAttribute(53, "Width", "260px");
                // One-way binding of `Open` plus the `OpenChanged` handler below act as a manual
                // two-way binding.
                layout.AddAttribute(54, "Open", _drawerOpen);
                layout.AddAttribute(55, "OpenChanged", EventCallback.Factory.Create<bool>(this, value =>
                {
                    // When the drawer opens or closes itself, this keeps the field in step, so the
                    // next menu click flips the real state instead of a stale one.
                    _drawerOpen = value;
                }));
                layout.AddAttribute(56, "ChildContent", (RenderFragment)(drawer =>
                {
                    drawer.OpenComponent<MudDrawerHeader>(57);
                    drawer.AddAttribute(58, "ChildContent", (RenderFragment)(header =>
                    {
                        header.OpenComponent<MudText>(59);
                        header.AddAttribute(60, "Typo", Typo.h6);
                        header.AddAttribute(61, "ChildContent", (RenderFragment)(text => text.AddContent(62, "Menu")));
                        header.CloseComponent();
                    }));
                    drawer.CloseComponent();
                    drawer.AddMarkupContent(63, "\r\n        ");

                    drawer.OpenComponent<MudNavMenu>(64);
                    drawer.AddAttribute(65, "ChildContent", (RenderFragment)(menu =>
                    {
                        menu.OpenComponent<MudNavLink>(66);
                        menu.AddAttribute(67, "Href", "/");
                        // `NavLinkMatch.All` makes the Home link active only on the exact root
                        // path. The other links use the default prefix match, so for example
                        // "/Projects/x" still highlights Projects.
                        menu.AddAttribute(68, "Match", NavLinkMatch.All);
                        menu.AddAttribute(69, "ChildContent", (RenderFragment)(link =>
                        {
                            link.OpenComponent<MudIcon>(70);
                            link.AddAttribute(71, "Icon", Icons.Material.Filled.Home);
                            link.CloseComponent();
                            link.AddMarkupContent(72, " Home\r\n            ");
                        }));
                        menu.CloseComponent();
                        menu.AddMarkupContent(73, "\r\n            ");

                        menu.OpenComponent<MudNavLink>(74);
                        menu.AddAttribute(75, "Href", "/Projects");
                        menu.AddAttribute(76, "ChildContent", (RenderFragment)(link =>
                        {
                            link.OpenComponent<MudIcon>(77);
                            link.AddAttribute(78, "Icon", Icons.Material.Filled.Settings);
                            link.CloseComponent();
                            link.AddMarkupContent(79, " Projects\r\n            ");
                        }));
                        menu.CloseComponent();
                        menu.AddMarkupContent(80, "\r\n            ");

                        menu.OpenComponent<MudNavLink>(81);
                        menu.AddAttribute(82, "Href", "/Team");
                        menu.AddAttribute(83, "ChildContent", (RenderFragment)(link =>
                        {
                            link.OpenComponent<MudIcon>(84);
                            link.AddAttribute(85, "Icon", Icons.Material.Filled.Settings);
                            link.CloseComponent();
                            link.AddMarkupContent(86, " Our Team\r\n            ");
                        }));
                        menu.CloseComponent();
                        menu.AddMarkupContent(87, "\r\n            ");

                        menu.OpenComponent<MudNavLink>(88);
                        menu.AddAttribute(89, "Href", "/Contact");
                        menu.AddAttribute(90, "ChildContent", (RenderFragment)(link =>
                        {
                            link.OpenComponent<MudIcon>(91);
                            link.AddAttribute(92, "Icon", Icons.Material.Filled.Settings);
                            link.CloseComponent();
                            link.AddMarkupContent(93, " Contact\r\n            ");
                        }));
                        menu.CloseComponent();
                    }));
                    drawer.CloseComponent();
                }));
                layout.CloseComponent();
                layout.AddMarkupContent(94, "\r\n    \r\n    ");

                layout.OpenComponent<MudMainContent>(95);
                // A column flex box at least one viewport tall. Even a short page fills the
                // screen, and the footer rendered after it starts below the first screen.
                layout.AddAttribute(96, "Style", "min-height: 100vh; display: flex; flex-direction: column;");
                layout.AddAttribute(97, "ChildContent", (RenderFragment)(main =>
                {
                    main.OpenComponent<MudContainer>(98);
                    main.AddAttribute(99, "ChildContent", (RenderFragment)(container =>
                    {
                        // `Body` is the current page's content supplied by the router. Everything
                        // around it is shared by every page that uses this layout.
                        container.AddContent(100, Body);
                        container.AddMarkupContent(101, "\r\n            ");
                        // The floating button goes inside the scroll-to-top wrapper, which
                        // supplies the click behavior.
                        container.OpenComponent<MudScrollToTop>(102);
                        container.AddAttribute(103, "ChildContent", (RenderFragment)(scroll =>
                        {
                            scroll.OpenComponent<MudFab>(104);
                            scroll.AddAttribute(105, "Style", "color: black; background-color: #ffffff;");
                            scroll.AddAttribute(106, "StartIcon", Icons.Material.Filled.KeyboardArrowUp);
                            scroll.CloseComponent();
                        }));
                        container.CloseComponent();
                    }));
                    main.CloseComponent();
                }));
                layout.CloseComponent();
                layout.AddMarkupContent(107, "\r\n\r\n    ");

                layout.OpenComponent<Footer>(108);
                layout.CloseComponent();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Inverts the stored state and relies on the event callback's re-render to push the new
        /// `Open` value to the drawer.
        /// </summary>
        private void ToggleDrawer()
        {
            _drawerOpen = !_drawerOpen;
        }
    }
}
