namespace LormeDor.Front.Plugin.StopListViewer.ProductRemains
{
    using System.Windows;
    using System.Windows.Controls;

    public partial class RemainsView : UserControl
    {
        public RemainsView()
        {
            InitializeComponent();

            // The view model reads the host's amounts and follows their changes.
            DataContext = new RemainsViewModel();
        }

        private void CollapseButton_Click(object sender, RoutedEventArgs e)
        {
            MainWindow.Current.SetUncollapseButtonAsContent();
        }
    }
}
