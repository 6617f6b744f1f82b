/*
 * Renders the home page at the root route: an image carousel, a block of introductory text whose
 * CSS class follows the shared theme, and a row of tool images. Most of the page is fixed markup
 * held in constants and inserted verbatim; only the carousel component and the themed wrapper are
 * built as real elements. The page subscribes to ThemeService changes on initialization and
 * unsubscribes on disposal, so a theme change made anywhere re-renders this page with the new
 * class.
 */
using System;
using BrivoVia.Components;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace BrivoVia.Pages
{
    [Route("/")]
    public class Index : ComponentBase, IDisposable
    {
        /// <summary>
        /// Inserted as raw markup inside the html element opened in BuildRenderTree, ahead of the
        /// body.
        /// </summary>
        private const string HeadMarkup = """
            <head><meta charset="utf-8">
                <meta name="viewport" content="width=device-width, initial-scale=1.0">
                    <title>Contact Form</title>
                <link rel="stylesheet" href="style.css"></head>

            """;

        /// <summary>
        /// Emitted first inside body, so these stylesheets and the top spacer come before the
        /// carousel.
        /// </summary>
        private const string StylesheetsMarkup = """
            <link rel="stylesheet" href="css/front.css">
            <link rel="stylesheet" href="css/StylesCustom.css">
            <link rel="stylesheet" href="css/cssAlati.css">

            <div class="spacer2"></div>

            """;

        /// <summary>
        /// Placed inside the themed wrapper div, so its sections pick up the darkmode or lightmode
        /// class from the parent.
        /// </summary>
        private const string IntroMarkup = """
            <link rel="stylesheet" href="css/front.css">

            <header><h1>Welcome to BrivoVia4</h1></header>

            <div class="spacer2"></div>

            <main><section><p>Welcome to our project site, a platform showcasing the innovative work of two dedicated students. Our project is a testament to the power of collaboration, creativity, and cutting-edge technology. Utilizing the robust frameworks and tools of .NET, C#, Blazor, HTML, CSS, and Visual Studio, we have crafted a dynamic and user-friendly application designed to meet modern web development standards.</p></section>
                    <div class="spacer2"></div>
                    <div class="spacer2"></div>

                <section><h2>About Our Project</h2>

                    <div class="spacer2"></div>

                    <p>Our project is a comprehensive web application built from the ground up using .NET and C#. The backend is powered by .NET, providing a stable and scalable foundation for our application. The frontend is developed using Blazor, enabling a rich, interactive user experience with seamless integration of C# code and HTML markup.</p></section>

                    <div class="spacer2"></div>
                    <div class="spacer2"></div>

                <section><h2>Key Technologies</h2>

                    <div class="spacer2"></div>

                    <ul><li><strong>.NET</strong>: Serving as the backbone of our project, .NET offers a versatile and powerful environment for building complex applications.</li>
                        <li><strong>C#</strong>: Our primary programming language, C#, provides robust features and a mature ecosystem, ensuring our code is efficient and maintainable.</li>
                        <li><strong>Blazor</strong>: This framework allows us to build interactive web UIs using C#, creating a more cohesive development process.</li>
                        <li><strong>HTML & CSS</strong>: The core technologies of web design, HTML structures our content while CSS enhances its presentation, making our application visually appealing and responsive.</li>
                        <li><strong>Visual Studio</strong>: Our integrated development environment (IDE) of choice, Visual Studio, streamlines our development process with its comprehensive suite of tools and features.</li></ul></section>

                    <div class="spacer2"></div>
                    <div class="spacer2"></div>

                <section><h2>Our Vision</h2>

                    <div class="spacer2"></div>

                    <p>Our vision is to harness the power of modern web technologies to create applications that are not only functional but also intuitive and engaging. We believe in the potential of technology to transform ideas into reality and are committed to delivering solutions that exceed expectations.</p></section>

                    <div class="spacer2"></div>
                    <div class="spacer2"></div>

                <section><h2>Explore Our Work</h2>

                    <div class="spacer2"></div>

                    <p>We invite you to explore our project and see firsthand the results of our hard work and dedication. Each section of our site provides detailed information about the various components and features of our application. From the underlying architecture to the user interface design, every aspect has been meticulously crafted to deliver a seamless experience.</p></section>

                    <div class="spacer2"></div>
                    <div class="spacer2"></div>

                <section><h2>Contact Us</h2>

                    <div class="spacer2"></div>

                    <p>We are eager to hear your feedback and answer any questions you may have. Whether you are interested in our development process, the technologies we used, or potential collaborations, please do not hesitate to reach out.</p>
                    <p>Thank you for visiting our project site. We hope you find our work as exciting and inspiring as we do.</p></section>

                    <div class="spacer1"></div>

                <section><p>Sincerely,</p>

                    <div class="spacer2"></div>

                    <p style="font-size: 20px;">Alex & Sam</p></section></main>
            """;

        /// <summary>
        /// Rendered after the themed wrapper, so it does not follow the theme class; the trailing
        /// 400px div adds empty space at the bottom of the page.
        /// </summary>
        private const string ToolsMarkup = """
            <div style="margin: 0 auto;" class="alati"><img src="images/image1.svg" alt="Image 1">

                <img src="images/image2.svg" alt="Image 2">

                <img src="images/image3.svg" alt="Image 3">

                <img src="images/image4.svg" alt="Image 4">

                <img src="images/image5.svg" alt="Image 5">

                <img src="images/image6.png" alt="Image 6"></div>

            <div style="height: 400px;"></div>
            """;

        /// <summary>
        /// Resolved from the container before OnInitialized runs; Program registers it as a
        /// singleton, so every component shares the same flag and event.
        /// </summary>
        [Inject] private ThemeService ThemeService { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Written before the html element is opened, so this link sits outside that element in
            // the rendered output.
            builder.AddMarkupContent(0, "<link rel=\"stylesheet\" href=\"css/StylesCustom.css\">\r\n");
            builder.OpenElement(1, "html");
            builder.AddAttribute(2, "lang", "en");
            builder.AddMarkupContent(3, HeadMarkup);
            builder.OpenElement(4, "body");
            builder.AddMarkupContent(5, StylesheetsMarkup);

            builder.OpenElement(6, "div");
            builder.AddAttribute(7, "class", "centar");
            builder.AddAttribute(8, "style", "display: flex; align-items: center; justify-content: center;");
            // Opened and closed with no attributes, so the carousel uses only its own internal
            // settings.
            builder.OpenComponent<Carousel>(9);
            builder.CloseComponent();
            builder.CloseElement();

            builder.AddMarkupContent(10, "\r\n<div class=\"spacer1\"></div>\r\n");

            builder.OpenElement(11, "div");
            builder.AddAttribute(12, "style", "margin: 0 auto;");
            // Read on each render; the class changes on screen only because OnChange triggers
            // StateHasChanged, which reruns this method.
            builder.AddAttribute(13, "class", ThemeService.IsDarkMode ? "darkmode" : "lightmode");
            builder.AddMarkupContent(14, IntroMarkup);
            builder.CloseElement();

            builder.AddMarkupContent(15, "\r\n<div class=\"spacer3\"></div>\r\n");
            builder.AddMarkupContent(16, ToolsMarkup);
            // The first CloseElement closes body and the second closes html, matching the
            // OpenElement calls at sequence 4 and 1.
            builder.CloseElement();
            builder.CloseElement();
        }

        protected override void OnInitialized()
        {
            // Subscribing StateHasChanged means every IsDarkMode assignment that actually flips
            // the value re-renders this page.
            ThemeService.OnChange += StateHasChanged;
        }

        public void Dispose()
        {
            // Must mirror the subscription: the singleton outlives this page, and without removal
            // it would keep a reference to the disposed component and keep calling StateHasChanged
            // on it.
            ThemeService.OnChange -= StateHasChanged;
        }
    }
}
