/*
 * Backs a login screen: User, Password and IsBusy raise change notifications by name, and the
 * constructor prefills the credentials from AppSettings. DoLogin runs three guard checks (device
 * registration, empty fields and connectivity), each showing an alert and returning early, then
 * calls Web.Login. On success it stores the token and credentials in AppSettings, registers the
 * push token when the ids are positive and the token is non-empty, and closes the modal page.
 * Error statuses and exceptions show an alert instead.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using System.Threading.Tasks;
using XLog;

namespace CalneFen
{
    public class LoginViewModel : ViewModelBase

    {
        static readonly XLog.Logger Log = XLog.LogManager.Default.GetLogger("LoginViewModel");
        /// <summary>
        /// Backing fields for the bound properties; each setter raises PropertyChanged with the
        /// property name even when the new value equals the old one.
        /// </summary>
        private string _user, _password;
        private bool _isBusy = false;

        public string User
        {
            get { return _user; }

            set
            {
                _user = value;
                RaisePropertyChanged("User");
            }
        }

        public string Password
        {
            get { return _password; }
            set
            {
                _password = value;
                RaisePropertyChanged("Password");
            }
        }

        public bool IsBusy
        {
            get { return _isBusy; }
            set
            {
                _isBusy = value;
                RaisePropertyChanged("IsBusy");
            }
        }

        public LoginViewModel()
        {
            // Prefills the form from the saved credentials, which DoLogin writes back only after a
            // successful login.
            User = AppSettings.UserName;
            Password = AppSettings.Password;

        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes"),
         SuppressMessage("ReSharper", "CatchAllClause")]
        public async Task DoLogin()
        {
            // A zero CustomerId or DeviceId counts as an unregistered device; these guard returns
            // sit outside the try, so the finally block does not run for them and IsBusy is left
            // as it was.
            if (AppSettings.CustomerId == 0 || AppSettings.DeviceId == 0)
            {
                Acr.UserDialogs.UserDialogs.Instance.Alert(new Acr.UserDialogs.AlertConfig
                {
                    Title = AppResources.DeviceNotRegisteredTitle,
                    Message = AppResources.DeviceNotRegistered,
                    OkText = AppResources.Ok
                });
                return;
            }
			
            if (string.IsNullOrEmpty(User) || string.IsNullOrEmpty(Password))
            {
                Acr.UserDialogs.UserDialogs.Instance.Alert(new Acr.UserDialogs.AlertConfig
                {
                    Title = AppResources.LoginFailed,
                    Message = AppResources.EmptyUsernameOrPassword,
                    OkText = AppResources.Ok
                });
                return;
            }

            if (!Web.HasInternet)
            {
                Acr.UserDialogs.UserDialogs.Instance.Alert(new Acr.UserDialogs.AlertConfig
                {
                    Title = AppResources.NoInternet,
                    Message = AppResources.NoInternetDescription,
                    OkText = AppResources.Ok
                });
                return;
            }

            try
            {

                

                var loginResult = await Web.Login(User, Password, null);

                

                // Any status beginning with ERROR is a failure; only the exact server text for bad
                // credentials gets its own message, and every other error gets the generic
                // login-failed one.
                if (loginResult.status.StartsWith("ERROR", StringComparison.CurrentCulture))
                {
                    if (loginResult.value == "Invalid username or password")
                    {
                        Acr.UserDialogs.UserDialogs.Instance.Alert(new Acr.UserDialogs.AlertConfig
                        {
                            Title = AppResources.LoginFailed,
                            Message = AppResources.InvalidUsernameOrPassword,
                            OkText = AppResources.Ok
                        });
                        return;
                    }
                    Acr.UserDialogs.UserDialogs.Instance.Alert(new Acr.UserDialogs.AlertConfig
                    {
                        Title = AppResources.LoginFailed,
                        Message = AppResources.LoginFailed,
                        OkText = AppResources.Ok
                    });
                    return;
                }

                //if login is successful
                AppSettings.IsConfigured = true;
                // These settings are written before push registration and navigation, so they stay
                // saved if a later step throws, although the catch then empties the token.
                AppSettings.Token = loginResult.value;
                AppSettings.UserName = User; 
                AppSettings.Password = Password;

                // Push registration is best effort: a null result or a non-OK status is only
                // logged, and the page is still closed.
                if(AppSettings.CustomerId > 0 && AppSettings.DeviceId > 0 && !string.IsNullOrEmpty(AppSettings.Token))
                {
                    var registerResult = await Web.RegisterPushToken((int)AppSettings.CustomerId, AppSettings.DeviceId, AppSettings.PushToken);
                    if (registerResult != null && registerResult.status != "OK")
                    {
                        Log.Error("Error registering device for push notifications", null);
                    }
                }
                
                // Dismisses the modal login page with animation once the login and settings
                // updates are done.
                await App.Navigation.PopModalAsync(true);
            }
            catch (Exception)
            {
                 // Any exception clears the token, so a half-finished login leaves no token
                 // behind, and the user is told the login failed.
                 AppSettings.Token = string.Empty;  
                 Acr.UserDialogs.UserDialogs.Instance.Alert(new Acr.UserDialogs.AlertConfig
                 {
                     Title = AppResources.LoginFailed,
                     Message = AppResources.LoginFailed,
                     OkText = AppResources.Ok
                 });
            }
            finally
            {
                // Resets IsBusy whether the try completed, returned on an error status, or threw.
                IsBusy = false;
            }
        }

    }
}
