/*
 * A registration step that collects a child's photo, first and last name, gender and birthday. The
 * constructor routes a picked photo from the view model into a shared modal cropper, and the
 * cropped result becomes the child's avatar when the cropper finishes. Text, picker and date
 * handlers update the "not set" labels as the user edits. AllowNavigation rechecks every field,
 * may ask once to confirm one particular birthday, and saves the child to Db only when all checks
 * pass. Closing saves whatever has been entered so far.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;
using Acr.UserDialogs;
using CalneFen.cropper;
using Xamarin.Forms;

namespace CalneFen
{
    public partial class PhotoChild : IRegisterPage
    {
        static readonly XLog.Logger Log = XLog.LogManager.Default.GetLogger(nameof(PhotoChild));
        /// <summary>
        /// Set once the birthday confirmation dialog has been shown, so it is asked only once;
        /// choosing a new date clears it and allows the question again.
        /// </summary>
        bool checkedBirthday = false;
        /// <summary>
        /// Static, so every instance shares one cropper; each constructor call replaces it and
        /// subscribes that instance's OnCropFinished.
        /// </summary>
        static CircleCropperView _circleCropperView;

        public ChildDetailsViewModel ViewModel { get; private set; }

        public PhotoChild()
        {
            InitializeComponent();

            ViewModel = new ChildDetailsViewModel();
            BindingContext = ViewModel;

            avatarchild.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = ViewModel.AddPictureCommand
            });

            _circleCropperView = new CircleCropperView();
            _circleCropperView.OnCropFinished += OnCropFinished;

            ViewModel.OnPhotoSelected += async (file) =>
            {
				// The photo bytes are copied into memory before the file is disposed, so the
				// cropper still receives the image after the file's stream is gone.
				using (var ms = new System.IO.MemoryStream())
	            {
	                // get the stream from the file
					using (var photo = file.GetStream())
						photo.CopyTo(ms);
	                // dispose
	                file?.Dispose();
	                // crop the image
	                 
	                await Navigation.PushModalAsync(_circleCropperView);

	                // The image is handed to the cropper only after the modal push has completed.
	                _circleCropperView.Image = ms.ToArray();
	            }

                if (file != null)
                {
                    labelPhotoNotSet.IsVisible = false;
                }
            };


            PopulateGenderPicker();

            firstname.TextChanged += (sender, e) =>
            {
                if (!string.IsNullOrEmpty(firstname.Text))
                {
                    firstNameNotSet.IsVisible = false;
                }
                else
                {
                    firstNameNotSet.IsVisible = true;
                }
            };

            lastname.TextChanged += (sender, e) =>
            {
                if (!string.IsNullOrEmpty(lastname.Text))
                {
                    lastNameNotSet.IsVisible = false;
                }
                else
                {
                    lastNameNotSet.IsVisible = true;
                }
            };

            genderPicker.SelectedIndexChanged += (sender, e) =>
            {
                if (genderPicker.SelectedIndex >= 0)
                {
                    genderNotSet.IsVisible = false;
                }
            };

            // Uses 365-day years and ignores leap days, so dates from about 1095 to 5475 days
            // before now can be chosen.
            birthday.MaximumDate = DateTime.Now.Subtract(TimeSpan.FromDays(365 * 3));
            birthday.MinimumDate = DateTime.Now.Subtract(TimeSpan.FromDays(365 * 15));

            birthday.DateSelected += (sender, e) =>
            {
                checkedBirthday = false;
            };
        }



        void PopulateGenderPicker()
        {
            if (genderPicker.Items.Count == 0)
            {
                foreach (Gender gender in Genders.Kids)
                {
                    genderPicker.Items.Add(gender.Description);
                }
            }
        }

        /// <summary>
        /// The modal pop is not awaited; the avatar is already assigned before the page closes.
        /// </summary>
        void OnCropFinished(object sender, EventArgs e)
        {
            ViewModel.Child.Avatar = _circleCropperView.CroppedImage;

            Navigation.PopModalAsync();
        }

        public async Task AnimateIn()
        {
            await Task.WhenAll(
                AnimateItem(avatarchild, 500)
            );

            // Assumes the parent page is a Register; its scan details supply the Imei and Iccid
            // used to load any existing child details.
            Register parent = (Register)Parent;

            ViewModel.GetChildDetails(parent.ViewModel.mScanDetails.Imei, parent.ViewModel.mScanDetails.Iccid);
        }

        /// <summary>
        /// With duration 500, the element grows to 1.5 over 500 ms while fading in over 250 ms.
        /// Once the fade ends, it shrinks back to 1 over 500 ms, so the animation lasts about 750
        /// ms. The shrink step is scheduled on the UI context.
        /// </summary>
        async Task AnimateItem(View uiElement, uint duration)
        {
            await Task.WhenAll(
                uiElement.ScaleTo(1.5, duration, Easing.CubicIn),
                uiElement.FadeTo(1, duration / 2, Easing.CubicInOut)
                         .ContinueWith(_ => uiElement.ScaleTo(1, duration, Easing.CubicOut), TaskScheduler.FromCurrentSynchronizationContext()).Unwrap()
            );
        }

        void OnCloseButtonClicked(object sender, EventArgs args)
        {
			// save what we have
	        Db.Instance.SaveRegistration(ViewModel.Child);

            ((Register)Parent).Close();
        }

        async void OnPrimaryActionButtonClicked(object sender, EventArgs args)
        {
            await (Parent as Register).GoToStep(this);
        }

        public async Task<bool> AllowNavigation()
        {
            bool val = true;

            // An avatar still equal to the placeholder means no cropped photo has been set.
            if(ViewModel.Child.Avatar == Constants.Image.PlaceHolderAvatar)
            {
                labelPhotoNotSet.IsVisible = true;
                val = false;
            }

            if (string.IsNullOrEmpty(ViewModel.Child.LastName))
            {  
                val = false;
                lastNameNotSet.IsVisible = true;
            }
            else
            {
                lastNameNotSet.IsVisible = false;
            }

            if (string.IsNullOrEmpty(ViewModel.Child.FirstName))
            {
                val = false;
                firstNameNotSet.IsVisible = true;
            }
            else
            {
                firstNameNotSet.IsVisible = false;
            }

            // This check only shows the label; SelectedIndexChanged hides it again once a gender
            // is chosen.
            if (genderPicker.SelectedIndex == -1)
            {
                val = false;
                genderNotSet.IsVisible = true;
            }

            // A birthday equal to the picker's maximum is treated as unset.
            if (ViewModel.Child.Birthday == birthday.MaximumDate)
            {
                val = false;
                birthdayNotSet.IsVisible = true;
            }
            else
            {
                birthdayNotSet.IsVisible = false;
            }

            // Runs only when every other check has passed. A date of January 1st twelve years back
            // asks the user to confirm, and their answer becomes the result.
            if (!checkedBirthday && val)
            {
                if (birthday.Date == new DateTime(DateTime.Now.Year - 12, 1, 1))
                {
                    checkedBirthday = true;
                    val =  await UserDialogs.Instance.ConfirmAsync(
                        string.Format(AppResources.ConfirmBirthday, ViewModel.Child.FirstName, new DateTime(DateTime.Now.Year - 12, 1, 1).ToString(CultureInfo.CurrentCulture)));
                }
            }

            if (val)
            {
                // Saving happens only after validation succeeds.
                Db.Instance.SaveRegistration(ViewModel.Child);
            }

            return val;
        }
    }
}
