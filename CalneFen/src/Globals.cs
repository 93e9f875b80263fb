using Xamarin.Forms;

namespace CalneFen
{
    /// <summary>
    /// Screen sizes in device-independent units, as the platform reports them; the XAML uses them
    /// to downsample full-width and half-width images.
    /// </summary>
    public static class Globals
    {
        public static double ScreenWidth
        {
            get { return Device.Info.ScaledScreenSize.Width; }
        }

        public static double ScreenWidthHalf
        {
            get { return ScreenWidth / 2; }
        }
    }
}
