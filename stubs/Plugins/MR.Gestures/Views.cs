// Stand-in for MR.Gestures Forms elements (ContentView, ContentPage, Image): plain Forms elements with the gesture events the app handles; the host raises them.
using System;

namespace MR.Gestures
{
    public class ContentView : Xamarin.Forms.ContentView
    {
        public event EventHandler<LongPressEventArgs> LongPressing;

        /// <summary>
        /// What a finger held down on this view raises: LongPressing, with this view as sender.
        /// </summary>
        public void RaiseLongPressing(LongPressEventArgs e)
        {
            LongPressing?.Invoke(this, e);
        }
    }

    public class ContentPage : Xamarin.Forms.ContentPage
    {
        public event EventHandler<PinchEventArgs> Pinching;

        /// <summary>
        /// What each step of a two-finger pinch on this page raises: Pinching, with this page as sender.
        /// </summary>
        public void RaisePinching(PinchEventArgs e)
        {
            Pinching?.Invoke(this, e);
        }
    }

    public class Image : Xamarin.Forms.Image
    {
    }

    public class LongPressEventArgs : EventArgs
    {
    }

    public class PinchEventArgs : EventArgs
    {
        public PinchEventArgs(double deltaScale)
        {
            DeltaScale = deltaScale;
        }

        /// <summary>
        /// The scale change since the previous pinch step (1 = unchanged).
        /// </summary>
        public double DeltaScale { get; }
    }
}
