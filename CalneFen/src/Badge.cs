/*
 * Shows a short text inside a rounded, colored frame. The label's text comes from whatever binding
 * context the badge inherits, while the text color and the frame color follow the badge's own two
 * bindable properties.
 */
using Xamarin.Forms;

namespace CalneFen
{
    /// <summary>
    /// A small round marker that shows its binding context as text (e.g. "7+").
    /// </summary>
    public class Badge : ContentView
    {
        /// <summary>
        /// Defaults to white. The label binds to it with the badge itself as source, so it keeps
        /// working whatever the binding context is.
        /// </summary>
        public static readonly BindableProperty BadgeTextColorProperty =
            BindableProperty.Create(nameof(BadgeTextColor), typeof(Color), typeof(Badge), Color.White);

        public static readonly BindableProperty BadgeBackgroundColorProperty =
            BindableProperty.Create(nameof(BadgeBackgroundColor), typeof(Color), typeof(Badge), Color.Red);

        public Color BadgeTextColor
        {
            get { return (Color)GetValue(BadgeTextColorProperty); }
            set { SetValue(BadgeTextColorProperty, value); }
        }

        public Color BadgeBackgroundColor
        {
            get { return (Color)GetValue(BadgeBackgroundColorProperty); }
            set { SetValue(BadgeBackgroundColorProperty, value); }
        }

        public Badge()
        {
            var label = new Label
            {
                FontSize = 14,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center
            };
            // Binding to "." shows the binding context itself as text, so a number or string given
            // as context appears directly.
            label.SetBinding(Label.TextProperty, ".");
            label.SetBinding(Label.TextColorProperty, new Binding(nameof(BadgeTextColor), source: this));

            var frame = new Frame
            {
                Padding = new Thickness(6, 2),
                CornerRadius = 12,
                HasShadow = false,
                MinimumWidthRequest = 24,
                HeightRequest = 24,
                Content = label
            };
            // With corner radius 12 on a frame 24 high, the ends are half circles: a one-character
            // text gives a round marker and a longer text gives a pill.
            frame.SetBinding(BackgroundColorProperty, new Binding(nameof(BadgeBackgroundColor), source: this));

            Content = frame;
        }
    }
}
