/*
 * Defines an Image with two bindable settings, BorderColor (white by default) and HasBorder (off
 * by default), and an image source taken from the embedded resource named marker.
 */
using Xamarin.Forms;
using CalneFen;

namespace CalneFen
{
    public class CircleImage : Image
    {
        /// <summary>
        /// Created through BindableProperty so the values can come from bindings and styles. The
        /// getters cast the stored object back, so returnType must stay in step with the property
        /// type.
        /// </summary>
        public static readonly BindableProperty BorderColorProperty =
            BindableProperty.Create(propertyName: "BorderColor",
                                    returnType: typeof(Color),
                                    declaringType: typeof(CircleImage),
                                    defaultValue: Color.White);
        public static readonly BindableProperty HasBorderProperty =
            BindableProperty.Create(propertyName: "HasBorder",
                                    returnType: typeof(bool),
                                    declaringType: typeof(CircleImage),
                                    defaultValue: false);

        public Color BorderColor
        {
            get { return (Color)GetValue(BorderColorProperty); }
            set { SetValue(BorderColorProperty, value); }
        }
        public bool HasBorder
        {
            get { return (bool)GetValue(HasBorderProperty); }
            set { SetValue(HasBorderProperty, value); }
        }

        public CircleImage()
        {
            Source = ImageSource.FromResource("marker");
        }
    }
}
