// Stand-in for the contact form's outside service (POST https://api.web3forms.com/submit), which
// this machine can't reach. It serves HTTPS with a self-signed certificate for that host, made at
// start, accepts only the access key it was started with (setting AccessKey), and prints each
// message to its console where the real service would mail it to the site's owner.
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

var builder = WebApplication.CreateBuilder(args);
var accessKey = builder.Configuration["AccessKey"];
builder.WebHost.ConfigureKestrel(kestrel => kestrel.ConfigureHttpsDefaults(https => https.ServerCertificate = CreateCertificate()));
var app = builder.Build();

app.MapPost("/submit", async (HttpRequest request) =>
{
    var form = request.HasFormContentType ? await request.ReadFormAsync() : FormCollection.Empty;
    if (string.IsNullOrEmpty(accessKey) || form["access_key"] != accessKey)
    {
        return Results.Json(new { success = false, message = "Invalid access key." }, statusCode: 403);
    }

    string name = form["name"], email = form["email"], message = form["message"];
    if (string.IsNullOrWhiteSpace(name) || string.IsNullOrWhiteSpace(email) || string.IsNullOrWhiteSpace(message))
    {
        return Results.Json(new { success = false, message = "Name, email and message are required." }, statusCode: 400);
    }

    Console.WriteLine($"Message from {name} <{email}>:{Environment.NewLine}{message}");
    return Results.Json(new { success = true, message = $"Thank you, {name}: your message was sent." });
});

app.Run();

static X509Certificate2 CreateCertificate()
{
    using var key = RSA.Create(2048);
    var request = new CertificateRequest("CN=api.web3forms.com", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
    var names = new SubjectAlternativeNameBuilder();
    names.AddDnsName("api.web3forms.com");
    request.CertificateExtensions.Add(names.Build());
    using var certificate = request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddYears(1));
    return X509CertificateLoader.LoadPkcs12(certificate.Export(X509ContentType.Pfx), null);
}
