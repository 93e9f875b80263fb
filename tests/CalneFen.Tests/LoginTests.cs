using System;
using System.Collections.Generic;
using System.Linq;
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
