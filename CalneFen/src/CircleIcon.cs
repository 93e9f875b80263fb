/*
 * Draws an accent-colored circle at the left, its diameter matching the height the view is given,
 * by resizing and rounding a box view on every layout.
 */
using Xamarin.Forms;

namespace CalneFen
{
    /// <summary>
    /// A filled circle as tall as the view.
    /// </summary>
    public class CircleIcon : ContentView
    {
        readonly BoxView _circle = new BoxView { Color = ExportedColors.AccentColor };

        public CircleIcon()
        {
            Content = _circle;
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            _circle.WidthRequest = height;
            _circle.HorizontalOptions = LayoutOptions.Start;
            // Half the height as radius rounds the square box into a circle, e.g. height 40 gives
            // width 40 and radius 20.
            _circle.CornerRadius = height / 2;
        }
    }
}
