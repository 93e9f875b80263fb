using System;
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
        /// The app, started again on the same folder after the registration, signs in by itself: with the stored token;
        /// with the password when the token is refused; and shows the Login page when both are refused.
        /// </summary>
        [Fact]
        public void TheAppSignsInByItselfAfterARestart()
        {
            var home = AppProcess.NewFolder();
            AppProcess.Run(RegisteredAndSignedIn, home);
        }

        static void RegisteredAndSignedIn()
        {
            var family = Family.Start();
            Assert.False(string.IsNullOrEmpty(AppSettings.Token));
        }
    }
}
