using System;
using Xamarin.Forms;

namespace CalneFen.cropper
{
    /// <summary>
    /// The avatar crop screen, shown modally. The platform renderer shows Image for cropping and
    /// sets CroppedImage (base64 PNG) when the user accepts; that raises OnCropFinished.
    /// </summary>
    public class CircleCropperView : ContentPage
    {
        public static readonly BindableProperty ImageProperty =
            BindableProperty.Create(nameof(Image), typeof(byte[]), typeof(CircleCropperView));

        public byte[] Image
        {
            get { return (byte[])GetValue(ImageProperty); }
            set { SetValue(ImageProperty, value); }
        }

        string _croppedImage;

        public string CroppedImage
        {
            get { return _croppedImage; }
            set
            {
                _croppedImage = value;
                OnCropFinished?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler OnCropFinished;
    }
}
