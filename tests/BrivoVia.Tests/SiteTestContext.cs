using Bunit;
using Microsoft.Extensions.DependencyInjection;
using MudBlazor.Services;

namespace BrivoVia.Tests
{
    /// <summary>
    /// bUnit context with the services that Program registers; disposed asynchronously because
    /// MudBlazor's services are async-disposable.
    /// </summary>
    public abstract class SiteTestContext : BunitContext, IAsyncLifetime
    {
        protected SiteTestContext()
        {
            JSInterop.Mode = JSRuntimeMode.Loose;
            Services.AddMudServices();
            Services.AddSingleton<ThemeService>();
        }

        /// <summary>
        /// The site's src/wwwroot folder, found upwards from the test's output folder.
        /// </summary>
        protected static string WebRoot
        {
            get
            {
                var folder = new DirectoryInfo(AppContext.BaseDirectory);
                while (!Directory.Exists(Path.Combine(folder.FullName, "src", "wwwroot")))
                {
                    folder = folder.Parent;
                }
                return Path.Combine(folder.FullName, "src", "wwwroot");
            }
        }

        public Task InitializeAsync() => Task.CompletedTask;

        Task IAsyncLifetime.DisposeAsync() => DisposeAsync().AsTask();
    }
}
