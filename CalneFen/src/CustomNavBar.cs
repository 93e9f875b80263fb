using Xamarin.Forms;

namespace CalneFen
{
    /// <summary>
    /// A navigation bar look-alike: an accent-coloured bar of the usual bar height.
    /// </summary>
    public class CustomNavBar : ContentView
    {
        public CustomNavBar()
        {
            BackgroundColor = ExportedColors.AccentColor;
            HeightRequest = 56;
        }
    }
}
