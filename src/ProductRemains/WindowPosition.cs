/*
 * Holds one lazily created, process-wide saved position, and MainWindow reads zero for both Top
 * and Left as a window that has not been moved yet.
 */
namespace LormeDor.Front.Plugin.StopListViewer.ProductRemains
{
    public class WindowPosition
    {
        private static WindowPosition _current;

        public WindowPosition()
        {
        }

        public static WindowPosition Current => _current ?? (_current = new WindowPosition());

        public double Top { get; set; }

        public double Left { get; set; }
    }
}
