/*
 * Detects the host lock screen when the screen object is a lock screen and two sampled desktop
 * pixels both match a fixed colour string. It also supplies the primary screen size used for
 * placement. Pixel positions are percentages of that size, turned into pixel coordinates and read
 * from the whole-screen device context.
 */
namespace LormeDor.Front.Plugin.StopListViewer.ProductRemains
{
    using System;
    using System.Runtime.InteropServices;
    using System.Windows;
    using System.Windows.Media;
    using Resto.Front.Api.Data.Screens;

    public static class ScreenHelper
    {
        [DllImport("user32.dll")]
        private static extern IntPtr GetDC(IntPtr hwnd);

        [DllImport("user32.dll")]
        private static extern int ReleaseDC(IntPtr hwnd, IntPtr hdc);

        [DllImport("gdi32.dll")]
        private static extern uint GetPixel(IntPtr hdc, int nXPos, int nYPos);

        public static ScreenSize GetScreenSize()
        {
            return new ScreenSize()
            {
                X = SystemParameters.PrimaryScreenWidth,
                Y = SystemParameters.PrimaryScreenHeight
            };
        }

        public static bool IsScreenLocked(IScreen screen)
        {
            // The type check runs first, so pixels are read only when the host reports a lock
            // screen.
            return screen is ILockScreen && HasLockScreenBottomPanelWithGear();
        }

        // Ищет два серых пикселя на экране и сравнивает их с серым цветом нижней панели на экране блокировки в ресто
        private static bool HasLockScreenBottomPanelWithGear()
        {
            var screenRatioPercentXFirstPixel = 82.14;
            var screenRatioPercentYFirstPixel = 94.17;
            var screenRatioPercentXThirdPixel = 84.48;
            var screenRatioPercentYThirdPixel = 94.17;

            Color firstPixelColor = GetPixelColor(screenRatioPercentXFirstPixel, screenRatioPercentYFirstPixel);
            Color thirdPixelColor = GetPixelColor(screenRatioPercentXThirdPixel, screenRatioPercentYThirdPixel);

            string neededBottomBarColor = "#FFE2E2E2";

            // Color.ToString yields an #AARRGGBB string, and GetPixelColor always sets alpha to
            // FF, so both pixels must match the RGB part exactly.
            return firstPixelColor.ToString() == neededBottomBarColor
                && thirdPixelColor.ToString() == neededBottomBarColor;
        }

        private static Color GetPixelColor(double ratioPercentX, double ratioPercentY)
        {
            ScreenSize screenSize = GetScreenSize();

            // The cast truncates: 82.14% of a 1920-wide screen is 1577.088, so X is 1577.
            var pixelX = (int)((ratioPercentX / 100) * screenSize.X);
            var pixelY = (int)((ratioPercentY / 100) * screenSize.Y);

            // A zero window handle gets the device context of the whole screen, which is released
            // right after the read.
            IntPtr hdc = GetDC(IntPtr.Zero);
            uint pixel = GetPixel(hdc, pixelX, pixelY);

            ReleaseDC(IntPtr.Zero, hdc);

            // GetPixel returns 0x00BBGGRR with red in the low byte, so 0x00332211 gives R=0x11,
            // G=0x22 and B=0x33.
            return Color.FromRgb(
                (byte)(pixel & 0x000000FF),
                (byte)((pixel & 0x0000FF00) >> 8),
                (byte)((pixel & 0x00FF0000) >> 16));
        }
    }

    public class ScreenSize
    {
        public double X { get; set; }
        public double Y { get; set; }
    }
}
