/*
 * Runs the parent step of registration on a ParentDetailsViewModel. A picked photo is copied into
 * memory and shown in a modal circle cropper, and the cropped image becomes the parent's avatar.
 * The password field shows live advice. The primary button asks the hosting Register page to go
 * on. AllowNavigation shows one label for each problem, checks a new user name with the server,
 * and only then stores the account settings and the customer.
 */
using System;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using CalneFen.cropper;
using Xamarin.Forms;

namespace CalneFen
{
    /// <summary>
    /// Registration step for the parent: photo, names, e-mail and the account (user name and
    /// password) to create.
    /// </summary>
    public partial class PhotoParent : ContentPage, IRegisterPage
    {
        /// <summary>
        /// Shared by all instances and replaced by each new page, so OnCropFinished reads the
        /// cropper that was created last.
        /// </summary>
        static CircleCropperView _circleCropperView;

        public ParentDetailsViewModel ViewModel { get; private set; }

        public PhotoParent()
        {
            InitializeComponent();

            ViewModel = new ParentDetailsViewModel();
            BindingContext = ViewModel;

            avatarparent.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = ViewModel.AddPictureCommand
            });

            _circleCropperView = new CircleCropperView();
            _circleCropperView.OnCropFinished += OnCropFinished;

            // The photo is copied out before the file is disposed. The bytes reach the cropper
            // only after the modal push has finished.
            ViewModel.OnPhotoSelected += async (file) =>
            {
                using (var ms = new System.IO.MemoryStream())
                {
                    using (var photo = file.GetStream())
                        photo.CopyTo(ms);
                    file?.Dispose();

                    await Navigation.PushModalAsync(_circleCropperView);

                    _circleCropperView.Image = ms.ToArray();
                }
            };

            // The picker lists Genders.Adults in order, so SelectedIndex indexes that list.
            foreach (Gender gender in Genders.Adults)
            {
                genderPicker.Items.Add(gender.Description);
            }

            // Every change re-scores the password, and the hint label is hidden whenever there is
            // no advice to show.
            password.TextChanged += (sender, e) =>
            {
                // CheckStrength is evaluated as the argument, before PasswordHintText reads
                // PasswordAdvisor.Hint.
                passwordHint.Text = PasswordHintText(PasswordAdvisor.CheckStrength(password.Text));
                passwordHint.IsVisible = !string.IsNullOrEmpty(passwordHint.Text);
            };
        }

        /// <summary>
        /// The advice for a weak password; none for a strong one.
        /// </summary>
        static string PasswordHintText(PasswordScore score)
        {
            // For Strong or better, there is no text only when the hint is Perfect; any other hint
            // gives the good-but-not-perfect note.
            if (score >= PasswordScore.Strong)
                return PasswordAdvisor.Hint == PasswordHint.Perfect ? null : AppResources.PasswordGreatNotPerfect;

            switch (PasswordAdvisor.Hint)
            {
                case PasswordHint.IncreaseLength: return AppResources.PasswordIncreaseLength;
                case PasswordHint.AddDigit: return AppResources.PasswordAddDigit;
                case PasswordHint.AddMixedCase: return AppResources.PasswordAddMixedCase;
                case PasswordHint.AddCharacter: return AppResources.PasswordAddCharacter;
                // None and Perfect land here, so a weak password with either of these hints shows
                // no label.
                default: return null;
            }
        }

        void OnCropFinished(object sender, EventArgs e)
        {
            ViewModel.Parent.Avatar = _circleCropperView.CroppedImage;

            // The pop isn't awaited, so the handler returns before the cropper has closed.
            Navigation.PopModalAsync();
        }

        public async Task AnimateIn()
        {
            // Only the avatar is animated, with a 500 ms duration.
            await Task.WhenAll(
                AnimateItem(avatarparent, 500)
            );
        }

        async Task AnimateItem(View uiElement, uint duration)
        {
            // Scales up to 1.5 over the duration while fading in over half of it. When the fade
            // ends, scaling back to 1 starts on the UI context. With 500, the fade ends at 250 ms
            // and the settle runs to about 750 ms.
            await Task.WhenAll(
                uiElement.ScaleTo(1.5, duration, Easing.CubicIn),
                uiElement.FadeTo(1, duration / 2, Easing.CubicInOut)
                         .ContinueWith(_ => uiElement.ScaleTo(1, duration, Easing.CubicOut), TaskScheduler.FromCurrentSynchronizationContext()).Unwrap()
            );
        }

        void OnCloseButtonClicked(object sender, EventArgs args)
        {
            ((Register)Parent).Close();
        }

        async void OnPrimaryActionButtonClicked(object sender, EventArgs args)
        {
            await (Parent as Register).GoToStep(this);
        }

        /// <summary>
        /// Every missing or wrong field shows its own label. When all are right the parent is
        /// stored and the account's user name and password are kept for the registration.
        /// </summary>
        public async Task<bool> AllowNavigation()
        {
            var parent = ViewModel.Parent;
            bool val = true;

            // Every flag is computed even after an earlier one fails, so all problems show at
            // once.
            nickNameNotSet.IsVisible = string.IsNullOrEmpty(parent.NickName);
            firstNameNotSet.IsVisible = string.IsNullOrEmpty(parent.FirstName);
            lastNameNotSet.IsVisible = string.IsNullOrEmpty(parent.LastName);
            // SelectedIndex is -1 while no gender is chosen.
            genderNotSet.IsVisible = genderPicker.SelectedIndex < 0;
            emailNotSet.IsVisible = string.IsNullOrEmpty(parent.Email);
            invalidMail.IsVisible = !emailNotSet.IsVisible && !Regex.IsMatch(parent.Email, @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
            userNameNotSet.IsVisible = string.IsNullOrEmpty(ViewModel.UserName);
            passwordNotSet.IsVisible = string.IsNullOrEmpty(ViewModel.Password);
            // A mismatch is reported only when a password was entered.
            passwordsDoNotMatch.IsVisible = !passwordNotSet.IsVisible && ViewModel.Password != ViewModel.RepeatPassword;
            termsNotSet.IsVisible = !ViewModel.AcceptTerms;

            if (nickNameNotSet.IsVisible || firstNameNotSet.IsVisible || lastNameNotSet.IsVisible || genderNotSet.IsVisible ||
                emailNotSet.IsVisible || invalidMail.IsVisible || userNameNotSet.IsVisible ||
                passwordNotSet.IsVisible || passwordsDoNotMatch.IsVisible || termsNotSet.IsVisible)
            {
                val = false;
            }

            // A new account's user name must still be free on the server.
            invalidUsername.IsVisible = false;
            // Checked only for a customer not yet saved (id 0) whose name differs from the stored
            // one. A null answer from the check lets the name pass.
            if (val && parent.CustomerId == 0 && ViewModel.UserName != AppSettings.UserName)
            {
                var check = await Web.CheckUsername(ViewModel.UserName);
                if (check != null && check.status != "OK")
                {
                    invalidUsername.IsVisible = true;
                    val = false;
                }
            }

            // The settings and the database are written only after every check, the server one
            // included, has passed.
            if (val)
            {
                AppSettings.UserName = ViewModel.UserName;
                AppSettings.Password = ViewModel.Password;
                Db.Instance.SaveCustomer(parent);
            }

            return val;
        }
    }
}
