/*
 * Lets the user pick and crop a profile photo, then save the profile. The page builds its own
 * ProfileViewModel as BindingContext and wires a tap on avatarparent to the view model's
 * AddPictureCommand. When the view model raises OnPhotoSelected, the page copies the photo into
 * memory and shows the page's one cropper modally. When cropping finishes, the cropped image goes
 * to ViewModel.Parent.Avatar and the cropper closes.
 */
using System;
using PCLStorage;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using CalneFen.cropper;
using XLabs.Platform.Device;
using UXDivers.Artina.Shared;
using Acr.UserDialogs;
using Device = Xamarin.Forms.Device;
using Plugin.Settings;
using XLabs;
using Plugin.Media.Abstractions;

namespace CalneFen
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProfilePage : ContentPage
    {
private static readonly XLog.Logger Log = XLog.LogManager.Default.GetLogger("ProfilePage");


        public ProfileViewModel ViewModel
        {
            // The cast throws if BindingContext holds any other type, and it returns null when
            // BindingContext is unset.
            get { return (ProfileViewModel)BindingContext; }
        }
        /// <summary>
        /// Each instance of this page has its own cropper.
        /// </summary>
        private CircleCropperView _circleCropperView;



        public ProfilePage()
        {
            InitializeComponent();

            // This must come before the gesture and event wiring below, since those read ViewModel
            // and would hit a null BindingContext otherwise.
            BindingContext = new ProfileViewModel();

            var addPictureGesture = new TapGestureRecognizer
            {
                Command = ViewModel.AddPictureCommand
            };
            avatarparent.GestureRecognizers.Add(addPictureGesture);

            _circleCropperView = new CircleCropperView();
            _circleCropperView.OnCropFinished += OnCropFinished;
            ViewModel.OnPhotoSelected += OnPhotoSelected;
        }

        private void OnCropFinished(object sender, EventArgs e)
        {
            ViewModel.Parent.Avatar = _circleCropperView.CroppedImage;
            Navigation.PopModalAsync();

        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
        }

        private async void OnPhotoSelected(MediaFile file)
        {
            //Convert stream to byte array
            using (var ms = new System.IO.MemoryStream())
            {
                using (var photo = file.GetStream())
                    photo.CopyTo(ms);
                // The photo is fully copied into ms before the media file is disposed, so the
                // bytes outlive it.
                file.Dispose();

                await Navigation.PushModalAsync(_circleCropperView);
                // The image bytes are set only after the modal push has completed.
                _circleCropperView.Image = ms.ToArray();
            }
        }

        public async void OnSaveButtonTapped(object sender, EventArgs e)
        {
            if (ViewModel != null)
            {
                await ViewModel.SaveData();
            }
            else
            {
                Log.Error("ViewModel is not set!");
            }

            // This runs whether or not the save ran, so the button is enabled after every tap.
            saveButton.IsEnabled = true;
        }
    }
}
