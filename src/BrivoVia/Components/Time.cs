/*
 * Shows the local time as a 24-hour "HH:mm:ss" clock that refreshes each second. A
 * `System.Timers.Timer` started in `OnInitialized` fires on a background thread, and each tick
 * hops back to the renderer through `InvokeAsync` before updating the time and re-rendering.
 * `Dispose` releases the timer when the component is removed.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;
using System;
using System.Timers;

namespace BrivoVia.Components
{
    public class Time : ComponentBase, IDisposable
    {
        private DateTime currentTime;
        private System.Timers.Timer timer;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudText>(0);
            builder.AddAttribute(1, "Typo", Typo.h4);
            builder.AddAttribute(2, "Class", "custom-clock");
            builder.AddAttribute(3, "Style", "color:#AEEA00;");
            builder.AddAttribute(4, "ChildContent", (RenderFragment)(text =>
            {
                text.AddContent(5, currentTime.ToString("HH:mm:ss"));
            }));
            builder.CloseComponent();
        }

        protected override void OnInitialized()
        {
            // Set before the first render so the clock shows the time immediately instead of the
            // default DateTime.
            currentTime = DateTime.Now;

            // 1000 ms interval. The timer repeats, so `UpdateTime` runs roughly once per second
            // until disposed.
            timer = new System.Timers.Timer(1000);
            timer.Elapsed += UpdateTime;
            timer.Start();
        }

        private void UpdateTime(object sender, ElapsedEventArgs e)
        {
            // Elapsed runs off the renderer's synchronization context, so the state change and
            // `StateHasChanged` must be marshalled through `InvokeAsync`.
            InvokeAsync(() =>
            {
                currentTime = DateTime.Now;
                StateHasChanged();
            });
        }

        public void Dispose()
        {
            // Null-conditional because `Dispose` can run even if `OnInitialized` never created the
            // timer.
            timer?.Dispose();
        }
    }
}
