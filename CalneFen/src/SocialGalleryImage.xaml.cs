/*
 * View for a single gallery picture. Its Image bindable property lets markup bind an image source,
 * and the constructor loads the compiled markup.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalneFen
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SocialGalleryImage : ContentView
    {
        public ImageSource Image
        {
            get { return (ImageSource)GetValue(ImageProperty); }
            set { SetValue(ImageProperty, value); }
        }

        /// <summary>
        /// Registered under the name "Image" with a null default, so the view shows no picture
        /// until a source is bound.
        /// </summary>
        public static BindableProperty ImageProperty = BindableProperty.Create("Image", typeof(ImageSource), typeof(SocialGalleryImage), null);

        public SocialGalleryImage()
        {
            InitializeComponent();
        }

        async void OnImageTapped(object sender, EventArgs e)
        {
            
        }

    }
}
