/*
 * Login screen that hides the navigation bar, binds a new LoginViewModel and runs its DoLogin in
 * two ways: when the login button is tapped, or on appearing when a stored user name and password
 * exist and AppSettings reports being configured. Signup marks AppSettings as registering, then
 * either pops back to a Register page directly beneath this one or pushes a new Register page
 * modally.
 */
using System;
using UXDivers.Artina.Shared;
using Acr.UserDialogs;
using Xamarin.Forms;
using CalneFen;

namespace CalneFen
{
    public partial class Login : ContentPage
    {
        private static readonly XLog.Logger Log = XLog.LogManager.Default.GetLogger("Login");

        bool mModal;

        LoginViewModel ViewModel { get { return BindingContext as LoginViewModel; } }

        public Login(bool modal = false)
        {
            mModal = modal;
            InitializeComponent();

            NavigationPage.SetHasNavigationBar(this, false);

            BindingContext = new LoginViewModel();
        }

        public async void OnLoginButtonTapped(object sender, EventArgs e)
        {
            // Both buttons stay disabled until DoLogin finishes, so repeated taps cannot start
            // overlapping logins.
            loginButton.IsEnabled = false;
            signupButton.IsEnabled = false;

            if (ViewModel != null)
            {
                await ViewModel.DoLogin();
            }
            else
            {
                Log.Error("ViewModel is not set!");
            }


            loginButton.IsEnabled = true;
            signupButton.IsEnabled = true;
        }

        public async void OnSignupButtonTapped(object sender, EventArgs e)
        {
            signupButton.IsEnabled = false;
            AppSettings.IsRegistering = true;
            // If Register is already directly underneath, popping returns to it instead of
            // stacking a second one.
            if (IsPageInNavigationStack<Register>(Navigation))
            {
                await Navigation.PopAsync();
                return;
            }
            else
            {
                Register registrationPage = new Register();
                await Navigation.PushModalAsync(registrationPage);
            }

            signupButton.IsEnabled = true;
        }

        public static bool IsPageInNavigationStack<TPage>(INavigation navigation) where TPage : Page
        {
            // Only the page just below the top is checked: a stack of [Register, Login] has Count
            // 2, and index 0 is Register, so this returns true.
            if (navigation.NavigationStack.Count > 1 &&
                navigation.NavigationStack[navigation.NavigationStack.Count - 2] is TPage)

                return true;
            return false;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();


            // The fields are reloaded from AppSettings each time the page appears, replacing
            // anything typed earlier.
            ViewModel.User = AppSettings.UserName;
            ViewModel.Password = AppSettings.Password;

            if (!string.IsNullOrEmpty(ViewModel.User) && !string.IsNullOrEmpty(ViewModel.Password) && AppSettings.IsConfigured)
            {
                // The loading dialog stays up until the using block disposes it after DoLogin
                // completes.
                using (UserDialogs.Instance.Loading(AppResources.Loading))
                {
                    await ViewModel.DoLogin();
                }
            }
        }
    }
}
