using System.Linq;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components.Routing;
using MudBlazor;

namespace BrivoVia.Components
{
    /// <summary>
    /// Site-wide frame: top bar with links, side drawer with the same links, the page body with a
    /// back-to-top button, and a footer. Pages render inside it through Body.
    /// </summary>
    public class MainLayout : LayoutComponentBase
    {
        /// <summary>
        /// Shared by the menu button and the drawer's two-way binding; starts false, so the drawer
        /// begins closed.
        /// </summary>
        private bool _drawerOpen;

        /// <summary>
        /// Sequence numbers must stay fixed and unique within each builder so Blazor's diff can
        /// match nodes between renders; when inserting elements, add new numbers rather than
        /// renumbering.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // The theme, dialog and snackbar providers sit once at the root so MudBlazor styling,
            // dialogs and snackbars work on every page using this layout.
            builder.OpenComponent<MudThemeProvider>(0);
            builder.CloseComponent();
            builder.AddMarkupContent(1, "\r\n");
            builder.OpenComponent<MudDialogProvider>(2);
            builder.CloseComponent();
            builder.AddMarkupContent(3, "\r\n");
            builder.OpenComponent<MudSnackbarProvider>(4);
            builder.CloseComponent();
            builder.AddMarkupContent(5, "\r\n<link rel=\"stylesheet\" href=\"css/StylesCustom.css\" asp-append-version=\"true\">\r\n\r\n\r\n");

            builder.OpenComponent<MudLayout>(6);
            builder.AddAttribute(7, "ChildContent", (RenderFragment)(layout =>
            {
                layout.OpenComponent<MudAppBar>(8);
                layout.AddAttribute(9, "Style", "height:60px;");
                layout.AddAttribute(10, "ChildContent", (RenderFragment)(appBar =>
                {
                    appBar.OpenComponent<MudIconButton>(11);
                    appBar.AddAttribute(12, "Icon", "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M3 18h18v-2H3v2zm0-5h18v-2H3v2zm0-7v2h18V6H3z\"/>");
                    appBar.AddAttribute(13, "Color", Color.Primary);
                    appBar.AddAttribute(14, "Edge", Edge.Start);
                    // Toggles the same field the drawer binds to, so one click opens or closes it
                    // and the next render passes the new value.
                    appBar.AddAttribute(15, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, ToggleDrawer));
                    appBar.CloseComponent();
                    appBar.AddMarkupContent(16, "\r\n        ");
                    appBar.OpenComponent<Theme>(17);
                    appBar.CloseComponent();
                    // Flex spacers on both sides of the link group centre the buttons between the
                    // menu button and the clock; they carry hidden-mobile like the buttons.
                    appBar.AddMarkupContent(18, "\r\n        <div class=\"hidden-mobile\" style=\"flex-grow: 1;\"></div>\r\n        ");

                    appBar.OpenComponent<MudButton>(19);
                    appBar.AddAttribute(20, "Href", "/");
                    appBar.AddAttribute(21, "StartIcon", "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M10 20v-6h4v6h5v-8h3L12 3 2 12h3v8z\"/>");
                    // The top-bar buttons carry hidden-mobile, so on small screens the drawer
                    // links stand in for them.
                    appBar.AddAttribute(22, "Class", "mr-8 hidden-mobile");
                    appBar.AddAttribute(23, "ChildContent", (RenderFragment)(text => text.AddContent(24, "Home")));
                    appBar.CloseComponent();
                    appBar.AddMarkupContent(25, "\r\n        ");

                    appBar.OpenComponent<MudButton>(26);
                    appBar.AddAttribute(27, "Href", "/projects");
                    appBar.AddAttribute(28, "StartIcon", "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M4 6H2v14c0 1.1.9 2 2 2h14v-2H4V6zm16-4H8c-1.1 0-2 .9-2 2v12c0 1.1.9 2 2 2h12c1.1 0 2-.9 2-2V4c0-1.1-.9-2-2-2zm-1 9H9V9h10v2zm-4 4H9v-2h6v2zm4-8H9V5h10v2z\"/>");
                    appBar.AddAttribute(29, "Class", "mr-8 hidden-mobile");
                    appBar.AddAttribute(30, "ChildContent", (RenderFragment)(text => text.AddContent(31, "Projects")));
                    appBar.CloseComponent();
                    appBar.AddMarkupContent(32, "\r\n        ");

                    appBar.OpenComponent<MudButton>(33);
                    appBar.AddAttribute(34, "Href", "/team");
                    appBar.AddAttribute(35, "StartIcon", "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M16 11c1.66 0 2.99-1.34 2.99-3S17.66 5 16 5c-1.66 0-3 1.34-3 3s1.34 3 3 3zm-8 0c1.66 0 2.99-1.34 2.99-3S9.66 5 8 5C6.34 5 5 6.34 5 8s1.34 3 3 3zm0 2c-2.33 0-7 1.17-7 3.5V19h14v-2.5c0-2.33-4.67-3.5-7-3.5zm8 0c-.29 0-.62.02-.97.05 1.16.84 1.97 1.97 1.97 3.45V19h6v-2.5c0-2.33-4.67-3.5-7-3.5z\"/>");
                    appBar.AddAttribute(36, "Class", "mr-8 hidden-mobile");
                    appBar.AddAttribute(37, "ChildContent", (RenderFragment)(text => text.AddContent(38, "Our Team")));
                    appBar.CloseComponent();
                    appBar.AddMarkupContent(39, "\r\n        ");

                    appBar.OpenComponent<MudButton>(40);
                    appBar.AddAttribute(41, "Href", "/contact");
                    appBar.AddAttribute(42, "StartIcon", "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M6.62 10.79c1.44 2.83 3.76 5.14 6.59 6.59l2.2-2.2c.27-.27.67-.36 1.02-.24 1.12.37 2.33.57 3.57.57.55 0 1 .45 1 1V20c0 .55-.45 1-1 1-9.39 0-17-7.61-17-17 0-.55.45-1 1-1h3.5c.55 0 1 .45 1 1 0 1.25.2 2.45.57 3.57.11.35.03.74-.25 1.02l-2.2 2.2z\"/>");
                    appBar.AddAttribute(43, "Class", "hidden-mobile");
                    appBar.AddAttribute(44, "ChildContent", (RenderFragment)(text => text.AddContent(45, "Contact")));
                    appBar.CloseComponent();
                    appBar.AddMarkupContent(46, "\r\n        <div class=\"hidden-mobile\" style=\"flex-grow: 1;\"></div>\r\n        ");

                    appBar.OpenComponent<Time>(47);
                    appBar.CloseComponent();
                }));
                layout.CloseComponent();
                layout.AddMarkupContent(48, "\r\n\r\n    ");

                layout.OpenComponent<MudDrawer>(49);
                layout.AddAttribute(50, "Elevation", 2);
                layout.AddAttribute(51, "ClipMode", DrawerClipMode.Never);
                // Below the Lg breakpoint MudBlazor treats the drawer as responsive, so it can
                // close itself and report it through OpenChanged.
                layout.AddAttribute(52, "Breakpoint", Breakpoint.Lg);
                layout.AddAttribute(53, "Width", "260px");
                layout.AddAttribute(54, "Open", _drawerOpen);
                // Writing the drawer's own changes back keeps _drawerOpen in step; without it, the
                // next toggle would flip a stale value.
                layout.AddAttribute(55, "OpenChanged", EventCallback.Factory.Create<bool>(this, value =>
                {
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
                        // Match.All keeps Home highlighted only on "/" itself; with prefix
                        // matching "/" would match every route.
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
                        // These drawer links use capitalised paths while the top bar uses lower
                        // case; both point to the same pages only as far as route matching ignores
                        // case.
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
                // A full-height flex column keeps the footer below the viewport edge on short
                // pages.
                layout.AddAttribute(96, "Style", "min-height: 100vh; display: flex; flex-direction: column;");
                layout.AddAttribute(97, "ChildContent", (RenderFragment)(main =>
                {
                    main.OpenComponent<MudContainer>(98);
                    main.AddAttribute(99, "ChildContent", (RenderFragment)(container =>
                    {
                        // Body is the routed page; the scroll-to-top button follows it inside the
                        // same container.
                        container.AddContent(100, Body);
                        container.AddMarkupContent(101, "\r\n            ");
                        container.OpenComponent<MudScrollToTop>(102);
                        container.AddAttribute(103, "ChildContent", (RenderFragment)(scroll =>
                        {
                            scroll.OpenComponent<MudFab>(104);
                            scroll.AddAttribute(105, "Style", "color: black; background-color: #ffffff;");
                            scroll.AddAttribute(106, "StartIcon", "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M7.41 15.41 12 10.83l4.59 4.58L18 14l-6-6-6 6z\"/>");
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
        /// Only inverts the flag; the re-render after the event callback pushes the new value into
        /// the drawer's Open attribute.
        /// </summary>
        private void ToggleDrawer()
        {
            _drawerOpen = !_drawerOpen;
        }
    }
}
