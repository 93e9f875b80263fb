// Stand-in for UXDivers.Artina.Shared (Grial): CircleImage, an Image that holds a border colour (nothing drawn), and the FontAwesome font name.
using Xamarin.Forms;

namespace UXDivers.Artina.Shared
{
    public class CircleImage : Image
    {
        public static readonly BindableProperty BorderColorProperty = BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(CircleImage), Color.Default);

        public Color BorderColor
        {
            get { return (Color)GetValue(BorderColorProperty); }
            set { SetValue(BorderColorProperty, value); }
        }
    }

    public static class FontAwesome
    {
        public const string FontName = "FontAwesome";
    }
}
