/*
 * Serves the /contact route as static HTML. BuildRenderTree writes a stylesheet block and then the
 * full contact page as raw markup content, with no component state or event handlers.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace BrivoVia.Pages
{
    [Route("/contact")]
    public class Contact : ComponentBase
    {
        private const string StylesheetsMarkup = """
            <link href="css/style.css" rel="stylesheet">
            <link rel="stylesheet" href="css/StylesCustom.css">

            """;

        /// <summary>
        /// The form submits by a plain browser POST to an external endpoint, so the page navigates
        /// away and no Blazor code sees the data; the required attributes give only browser-side
        /// validation.
        /// </summary>
        private const string PageMarkup = """
            <html lang="en"><head><meta charset="utf-8">
                <meta name="viewport" content="width=device-width, initial-scale=1.0">
                    <title>Contact Form</title>
                <link rel="stylesheet" href="style.css"></head>
            <body><div class="contact-container"><form action="https://api.web3forms.com/submit" method="POST" class="contact-left"><div class="contact-left-title"><h2>Get in touch</h2>
                            <hr></div>
                        <input type="hidden" name="access_key" value="YOUR_WEB3FORMS_ACCESS_KEY">
                        <input type="text" name="name" placeholder="Your Name" class="contact-inputs" required>
                        <input type="email" name="email" placeholder="Your Email" class="contact-inputs" required>
                        <textarea name="message" placeholder="Your Message" class="contact-inputs" required></textarea>
                        <button type="submit">Submit <img src="assets/arrow_icon.png" alt></button></form>
                    <div class="contact-right"><img src="assets/right_img.png" alt></div></div></body></html>
            """;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Order matters: the stylesheet links come before the page markup in the output.
            builder.AddMarkupContent(0, StylesheetsMarkup);
            builder.AddMarkupContent(1, PageMarkup);
        }
    }
}
