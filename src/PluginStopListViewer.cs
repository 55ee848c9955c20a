/*
 * Starts the remains window on its own STA thread with a WPF message loop. Once that thread is
 * started, it subscribes the lock-screen check to the host's screen changes, and that check swaps
 * the window's content as the screens change.
 */
namespace LormeDor.Front.Plugin.StopListViewer
{
    using System;
    using System.Threading;
    using System.Windows;
    using Resto.Front.Api;
    using Resto.Front.Api.Attributes;

    [PluginLicenseModuleId(21016318)]
    internal class PluginStopListViewer : IFrontPlugin
    {
        public PluginStopListViewer()
        {
            var thread = new Thread(() =>
            {
                Window remainsWindow = new ProductRemains.MainWindow();
                    remainsWindow.Closed += (sender, e) =>
                    remainsWindow.Dispatcher
                    .InvokeShutdown();
                remainsWindow.Show();

                // Blocks this thread pumping window messages until the Closed handler shuts the
                // dispatcher down.
                System.Windows.Threading.Dispatcher.Run();
            })
            {
                IsBackground = true
            };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Name = "Remains window";
            thread.Start();

            PluginContext.Notifications.ScreenChanged.Subscribe(ProductRemains.LockScreenChecker.Check);
        }

        public void Dispose()
        { }
    }
}
