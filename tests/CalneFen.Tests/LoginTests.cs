using System;
using System.Collections.Generic;
using System.Linq;
using Acr.UserDialogs;
using Newtonsoft.Json.Linq;
using PridaRen;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace CalneFen.Tests
{
    /// <summary>
    /// Issue 9: logging in on the Login page, and the automatic sign-in with the stored credentials when the app starts.
    /// </summary>
    public class LoginTests
    {
        /// <summary>
        /// The app, started again on the same folder after the registration, signs in by itself: with the stored token (the
        /// session goes on, no new token); with the password when the token is refused (a new session, the push token
        /// registered again). No Login page either time.
        /// </summary>
        [Fact]
        public void TheAppSignsInByItselfAfterARestart()
        {
            var home = AppProcess.NewFolder();
            AppProcess.Run(Registered, home);
            AppProcess.Run(RestartWithTheStoredToken, home);
            AppProcess.Run(RestartWithARefusedToken, home);
        }

        static void Registered() => Family.Start();

        static void RestartWithTheStoredToken()
        {
            var family = Family.Again();
            var token = AppSettings.Token;
            var logins = Logins();

            family.StartApp();

            Assert.Equal(token, AppSettings.Token);
            Assert.Empty(logins);
        }

        static void RestartWithARefusedToken()
        {
            var family = Family.Again();
            AppSettings.Token = "expired";
            var logins = Logins();
            try
            {
                family.StartApp();

                Assert.False(string.IsNullOrEmpty(AppSettings.Token));
                Assert.NotEqual("expired", AppSettings.Token);
                Assert.Empty(logins);
            }
            finally
            {
                family.Stop();
            }
        }

        /// <summary>
        /// The Login page: a phone that never registered is told so, even with the right credentials. On the registered
        /// phone whose stored password is refused (token and password: the Login page comes up), an empty password,
        /// then a wrong one are refused; the right one signs in: token and credentials stored, the push token
        /// registered, Login closed and the main menu with the child and its map in front.
        /// </summary>
        [Fact]
        public void TheLoginPageSignsInARegisteredPhoneWithTheRightPasswordOnly()
        {
            var home = AppProcess.NewFolder();
            AppProcess.Run(RegisteredOnly, home);
            AppProcess.Run(OnAPhoneThatNeverRegistered);
            AppProcess.Run(WithAPasswordChangedElsewhere, home);
        }

        static void RegisteredOnly() => Family.Register();

        static void OnAPhoneThatNeverRegistered()
        {
            var family = Family.Again();
            AppSettings.ServerHost = family.Backend;
            AppSettings.ShowWalkhrough = false;
            Launcher.Start(typeof(MainApplication).Assembly);
            var login = InFront<Login>();

            SignIn(login, Family.UserName, Family.Password, AppResources.DeviceNotRegistered);

            Assert.Same(login, Launcher.PageInFront);
            Assert.False(AppSettings.IsConfigured);
            Assert.True(string.IsNullOrEmpty(AppSettings.Token));
        }

        static void WithAPasswordChangedElsewhere()
        {
            var family = Family.Again();
            AppSettings.Token = "expired";
            AppSettings.Password = "Secret0!";
            try
            {
                Launcher.Start(typeof(MainApplication).Assembly);
                var login = InFront<Login>();
                // The page tries the stored credentials once more.
                Assert.True(Launcher.MainLoop.RunUntil(() => Shown(AppResources.InvalidUsernameOrPassword) == 1, Family.Wait));
                Assert.False(App.Instance.IsLoggedIn);

                SignIn(login, Family.UserName, "", AppResources.EmptyUsernameOrPassword);
                SignIn(login, Family.UserName, "Secret2!", AppResources.InvalidUsernameOrPassword);
                Assert.Same(login, Launcher.PageInFront);
                Assert.False(Phone(family).ContainsKey("pushtoken"));

                SignIn(login, Family.UserName, Family.Password, null);

                Assert.True(Launcher.MainLoop.RunUntil(() => family.MainMenuInFront, Family.Wait), "front: " + Launcher.PageInFront);
                Assert.Equal(Family.Password, AppSettings.Password);
                Assert.Equal(Family.UserName, AppSettings.UserName);
                Assert.True(AppSettings.IsConfigured);
                Assert.Equal(family.Child, ((MissionControlViewModel)Launcher.PageInFront.BindingContext).CustomerId);
                // The stored token is a session the backend accepts.
                var token = AppSettings.Token;
                Assert.Equal(Web.OK, (string)family.Post("/DEV/index.php/parent/avatar/get", new { customerid = family.Parent, sestoken = token })["status"]);
                Assert.True(Phone(family).ContainsKey("pushtoken"));
                Assert.False(string.IsNullOrEmpty(AppSettings.PushToken));
                Assert.Equal(AppSettings.PushToken, (string)Phone(family)["pushtoken"]);
                Assert.Equal(1, Shown(AppResources.EmptyUsernameOrPassword));
                Assert.Equal(2, Shown(AppResources.InvalidUsernameOrPassword));

                // With Login closed, the watch's SOS still reaches the parent.
                MenuTests.FromWatch(family, new { @event = "SOS", from = family.Child, latitude = 52.08, longitude = 5.11, accuracy = 10.0, timeutc = AndroidTime.To(DateTime.UtcNow) });
                Assert.True(Launcher.MainLoop.RunUntil(() => Family.Dialogs().Any(d => d.Title == AppResources.SOStitle), Family.Wait));
            }
            finally
            {
                family.Stop();
            }
        }

        static T InFront<T>() where T : Page
        {
            Assert.True(Launcher.MainLoop.RunUntil(() => Launcher.PageInFront is T, Family.Wait), "front: " + Launcher.PageInFront);
            return (T)Launcher.PageInFront;
        }

        /// <summary>Types the username and password and taps Login; the alert it gives (none when null) shows.</summary>
        static void SignIn(Login login, string user, string password, string alert)
        {
            var entries = login.Descendants().OfType<Entry>().ToList();
            entries[0].Text = user;
            entries[1].Text = password;
            var before = Shown(alert);
            ((IButtonController)login.FindByName<Button>("loginButton")).SendClicked();
            if (alert != null)
                Assert.True(Launcher.MainLoop.RunUntil(() => Shown(alert) > before, Family.Wait), "no alert " + alert);
        }

        static int Shown(string message)
        {
            return Family.Dialogs().Count(d => d.Message == message);
        }

        static JObject Phone(Family family) => (JObject)family.State("devices").Single(d => (int)d["id"] == family.Phone);

        /// <summary>The Login pages that come to the front.</summary>
        static List<Login> Logins()
        {
            var logins = new List<Login>();
            Launcher.PageCameToFront += (sender, page) =>
            {
                if (page is Login login)
                    logins.Add(login);
            };
            return logins;
        }
    }
}
