/*
 * On each host screen change, waits briefly and then checks whether the remains window exists. If
 * it does, the window shows the remains list when the lock screen is detected and the expand
 * button otherwise.
 */
namespace LormeDor.Front.Plugin.StopListViewer.ProductRemains
{
    using System.Threading.Tasks;
    using Resto.Front.Api.Data.Screens;

    internal static class LockScreenChecker
    {
        public static void Check(IScreen screen)
        {
            // Задержка нужна для ожидания пока отработает показ окна,
            // которое разворачивается асинхронно.
            Task.Delay(50).Wait();

            if (MainWindow.Current is MainWindow mainWindow)
            {
                if (ScreenHelper.IsScreenLocked(screen))
                {
                    // Invoke runs the switch on the window's own thread and waits for it to
                    // finish.
                    mainWindow.Dispatcher.Invoke(() => { mainWindow.SetRemainsAsContent(); });
                }
                else
                {
                    mainWindow.Dispatcher.Invoke(() => { mainWindow.SetUncollapseButtonAsContent(); });
                }
            }
        }
    }
}
