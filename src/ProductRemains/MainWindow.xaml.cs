/*
 * Hosts a window whose content area holds either the remains list or a small expand button, and
 * places the window differently for each. The most recently constructed instance is kept in a
 * static so other classes can reach it, and construction shows the remains list first.
 */
namespace LormeDor.Front.Plugin.StopListViewer.ProductRemains
{
    using System.Windows;

    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        private static MainWindow _window;

        public MainWindow()
        {
            InitializeComponent();

            _window = this;
            SetRemainsAsContent();
        }

        public static MainWindow Current => _window;

        public void SetRemainsAsContent()
        {
            ContentArea.Content = new RemainsView();

            SetPositionForRemainsView();
        }

        public void SetUncollapseButtonAsContent()
        {
            ContentArea.Content = new UncollapseView();

            SetPositionForUncollapseView();
        }

        public void StoreWindowPosition()
        {
            // Only the button view's position is saved, so moving the window while the list is
            // shown does not change where the button reappears.
            if (_window.ContentArea.Content is UncollapseView)
            {
                WindowPosition.Current.Top = _window.Top;
                WindowPosition.Current.Left = _window.Left;
            }
        }

        private void SetPositionForRemainsView()
        {
            ScreenSize screenSize = ScreenHelper.GetScreenSize();

            // С этим отступом/листвью список отображается
            // над надписью "Номенклатура" в разделе "Продажи"
            var ratio = 10.74;
            // Example: on a 1080-pixel-high screen, Top = 0.1074 × 1080 ≈ 116.
            Top = (ratio / 100) * screenSize.Y;

            Left = 2;
        }

        private void SetPositionForUncollapseView()
        {
            // Если окно не имеет позиции (значит еще не двигали), то выставляем ее рядом с кнопкой "свернуть"
            if (WindowPosition.Current.Top == 0 && WindowPosition.Current.Left == 0)
            {
                Top = 2;
                Left = 2;
                return;
            }

            Top = WindowPosition.Current.Top;
            Left = WindowPosition.Current.Left;
        }
    }
}
