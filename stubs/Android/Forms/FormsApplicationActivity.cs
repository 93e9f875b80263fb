// Stand-in for Xamarin.Forms.Platform.Android's FormsApplicationActivity: the activity that hosts a Forms application and passes its lifecycle on.
using Android.App;

namespace Xamarin.Forms.Platform.Android
{
    public class FormsApplicationActivity : Activity
    {
        global::Xamarin.Forms.Application _application;
        Platform _platform;
        bool _asleep;

        /// <summary>Makes the app current, starts it and shows its main page once the activity is on screen.</summary>
        protected void LoadApplication(global::Xamarin.Forms.Application application)
        {
            global::Xamarin.Forms.Application.SetCurrentApplication(application);
            _application = application;
            _platform = new Platform(this, application);
            application.SendStart();
            if (State == ActivityState.Resumed)
                Launcher.Show(_platform);
        }

        protected override void OnResume()
        {
            base.OnResume();
            if (_platform == null)
                return;
            if (!_platform.IsAttached)
                Launcher.Show(_platform);
            else if (_asleep)
            {
                _asleep = false;
                _application.SendResume();
            }
        }

        protected override void OnPause()
        {
            base.OnPause();
            if (_application == null)
                return;
            _asleep = true;
            _application.SendSleep();
        }
    }
}
