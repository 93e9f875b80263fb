using System;
using Xamarin.Forms;

namespace CalneFen
{
    /// <summary>
    /// A round image button. The platform renderer draws Image and calls FireClick on a tap.
    /// </summary>
    public class RoundButton : View
    {
        public static readonly BindableProperty SourceProperty =
            BindableProperty.Create(nameof(Image), typeof(ImageSource), typeof(RoundButton));

        public ImageSource Image
        {
            get { return (ImageSource)GetValue(SourceProperty); }
            set { SetValue(SourceProperty, value); }
        }

        public event EventHandler Clicked;

        /// <summary>
        /// Raised by the Android renderer's taps instead of Clicked.
        /// </summary>
        public event EventHandler ClickrecordedAndroid;

        public void FireClick()
        {
            if (!IsEnabled)
                return;

            if (Device.RuntimePlatform == Device.Android)
                ClickrecordedAndroid?.Invoke(this, EventArgs.Empty);
            else
                Clicked?.Invoke(this, EventArgs.Empty);
        }
    }
}
