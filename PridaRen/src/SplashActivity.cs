/*
 * Launcher activity shown with the splash theme; on creation it starts MainActivity at once, and
 * NoHistory keeps it off the back stack after it is left.
 */
using Android.App;
using Android.Content;
using Android.OS;
using ZXing.Mobile;
using CalneFen;

namespace PridaRen
{
    [Activity(Theme = "@style/Theme.Splash", Icon = "@drawable/ic_launcher_APP", NoHistory = true, MainLauncher = true)]
    public class SplashActivity : Activity
    {

        protected override async void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            StartActivity(typeof(MainActivity));

        }

        protected override void OnResume()
        {
            base.OnResume();

        }
    }
}
