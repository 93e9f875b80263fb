/*
 * Lets the user pick a photo, crop it to a circle and save a child profile. The constructor binds
 * a view model for the customer id and sends avatar taps to its picture command. A photo picked
 * through the view model is shown in the cropper, and the cropped image becomes the registration
 * avatar. Saving awaits the view model, raises the photo-changed event if a photo was picked, then
 * pops the page.
 */
using System;
using System.IO;
using Plugin.Media.Abstractions;
using CalneFen;
using CalneFen.cropper;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalneFen
{
	public partial class ProfileChildPage
	{
		private static readonly XLog.Logger Log = XLog.LogManager.Default.GetLogger("ProfilePage");

		/// <summary>
		/// Set once a picked photo has been copied; nothing here clears it.
		/// </summary>
		private bool _photoChanged;
		public EventHandler OnPhotoChanged; 

		private CircleCropperView _circleCropperView;

		public ProfileChildViewModel ViewModel
		{
			get { return (ProfileChildViewModel) BindingContext; }
		}

		public ProfileChildPage(int customerid)
		{
			InitializeComponent();
			BindingContext = new ProfileChildViewModel(customerid);
			avatarparent.GestureRecognizers.Add(new TapGestureRecognizer
			{
				Command = ViewModel.AddPictureCommand
			});
			_circleCropperView = new CircleCropperView();
			_circleCropperView.OnCropFinished += OnCropFinished;
			ViewModel.OnPhotoSelected += OnPhotoSelected;
		}

		private void OnCropFinished(object sender, EventArgs e)
		{
			ViewModel.Registration.Avatar = _circleCropperView.CroppedImage;
			Navigation.PopModalAsync(true);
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
			// The whole stream is copied before the file is disposed, so the cropper still gets
			// the bytes.
			using (var ms = new MemoryStream())
			{
				using (var photo = file.GetStream())
					photo.CopyTo(ms);
				file.Dispose();

				await Navigation.PushModalAsync(_circleCropperView);
				// The image bytes are handed to the cropper only after the modal push has
				// completed.
				_circleCropperView.Image = ms.ToArray();
			}

			_photoChanged = true;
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

			saveButton.IsEnabled = true;
			// Refresh avatar image
			if (_photoChanged && OnPhotoChanged != null)
			{
				// Subscribers receive this page as the sender and null event data.
				OnPhotoChanged(this, null);
			}
			// Pop page back
			await Navigation.PopAsync();
		}

	}
}
