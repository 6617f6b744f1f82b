/*
 * Checks that the contact page posts its form straight to the outside form service, carries a
 * non-empty hidden access key, marks name, email and message as required, and submits through a
 * submit button.
 */
using Bunit;
using BrivoVia.Pages;

namespace BrivoVia.Tests
{
    public class ContactTests : SiteTestContext
    {
        [Fact]
        public void Form_PostsToFormServiceWithAccessKey_AndRequiresEveryField()
        {
            var cut = Render<Contact>();

            var form = cut.Find("form");
            Assert.Equal("https://api.web3forms.com/submit", form.GetAttribute("action"));
            Assert.Equal("POST", form.GetAttribute("method"));
            // The service checks this key and rejects posts without it.
            Assert.False(string.IsNullOrEmpty(form.QuerySelector("input[type=hidden][name=access_key]").GetAttribute("value")));
            foreach (var name in new[] { "name", "email", "message" })
            {
                Assert.True(form.QuerySelector($"[name={name}]").HasAttribute("required"), name);
            }
            Assert.Equal("submit", form.QuerySelector("button").GetAttribute("type"));
        }
    }
}
