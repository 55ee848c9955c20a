/*
 * Shows the collapsed expand button. The user can drag the whole window by it, which saves where
 * the window was left, and a double-click restores the remains list.
 */
namespace LormeDor.Front.Plugin.StopListViewer.ProductRemains
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    public partial class UncollapseView : UserControl
    {
        private Point _startMousePosition;

        public UncollapseView()
        {
            InitializeComponent();
        }

        private void grid_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The press point is the baseline that tells a real drag apart from a click in place.
            this._startMousePosition = e.GetPosition(this.grid);
        }

        private void grid_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            Point currentMousePosition = e.GetPosition(this.grid);

            bool isMousePositionChanged = this._startMousePosition.X != currentMousePosition.X
                || this._startMousePosition.Y != currentMousePosition.Y;

            // Нажата ли только левая кнопка мыши, чтобы работала билиотечная функция DragMove
            if (e.LeftButton == MouseButtonState.Pressed && isMousePositionChanged)
            {
                // DragMove returns only after the button is released, so the position stored next
                // is where the drag ended.
                MainWindow.Current.DragMove();
                MainWindow.Current.StoreWindowPosition();
            }
        }

        private void Button_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            MainWindow.Current.SetRemainsAsContent();
        }
    }
}
