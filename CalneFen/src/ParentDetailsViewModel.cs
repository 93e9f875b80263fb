/*
 * Extends the profile view model with the account fields a new parent fills in. If no parent
 * exists yet, it creates one with the parent role and the language that matches the device's UI
 * language. It also prefills the user name from the stored settings.
 */
using System.Linq;

namespace CalneFen
{
    /// <summary>
    /// The parent step of the registration wizard: the parent's details and photo (the profile
    /// screen's photo commands) plus the account to create.
    /// </summary>
    public class ParentDetailsViewModel : ProfileViewModel
    {
        public ParentDetailsViewModel()
        {
            if (Parent == null)
            {
                Parent = new Customer
                {
                    Role = Roles.All.IndexOf(Roles.All.Single(y => y.Description == AppResources.RoleParent)),
                    Language = Languages.All.FindIndex(x => x.Name == Languages.GetLanguageOrDefault(System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName))
                };
            }
            UserName = AppSettings.UserName;
        }

        string _userName;
        public string UserName
        {
            get { return _userName; }
            set { _userName = value; RaisePropertyChanged(nameof(UserName)); }
        }

        string _password;
        public string Password
        {
            get { return _password; }
            set { _password = value; RaisePropertyChanged(nameof(Password)); }
        }

        string _repeatPassword;
        public string RepeatPassword
        {
            get { return _repeatPassword; }
            set { _repeatPassword = value; RaisePropertyChanged(nameof(RepeatPassword)); }
        }

        bool _acceptTerms;
        public bool AcceptTerms
        {
            get { return _acceptTerms; }
            set { _acceptTerms = value; RaisePropertyChanged(nameof(AcceptTerms)); }
        }
    }
}
