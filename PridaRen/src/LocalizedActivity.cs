/*
 * Applies a chosen locale to the activity's resources on creation and again on each configuration
 * change. The chosen locale is static, so it holds for every instance and survives the restart
 * that applyNewLocale triggers. When none has been chosen, the system locale is applied whenever
 * the process default differs from it.
 */
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Java.Util;
using Xamarin.Forms.Platform.Android;

namespace PridaRen {
    public class LocalizedActivity : FormsApplicationActivity {

        static Locale _CustomLocale;

        public void SetCustomLocal(Locale locale) {
            _CustomLocale = locale;
        }

        public Locale GetCustomLocal() {
            return _CustomLocale;
        }

        protected override void OnCreate(Bundle savedInstanceState) {
            base.OnCreate(savedInstanceState);
            processLocale(Resources.Configuration);
        }

        public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig) {
            base.OnConfigurationChanged(newConfig);
            processLocale(newConfig);
        }

        void processLocale(Android.Content.Res.Configuration config) {
            if (_CustomLocale != null) {
                applyCustomLocale(config, _CustomLocale);
            }
            else {
                Locale currentLocale = Resources.System.Configuration.Locale;
                if (!Locale.Default.Equals(currentLocale)) {
                    applyCustomLocale(config, currentLocale);
                }
            }
        }

        void applyCustomLocale(Android.Content.Res.Configuration config, Locale newLocale) {
            // Setting Locale.Default changes the default for the whole process, not just for this
            // activity.
            Locale.Default = newLocale;

            config.Locale = newLocale;
            Resources.UpdateConfiguration(config, Resources.DisplayMetrics);
        }

        protected void applyNewLocale(Locale newLocale) {
            SetCustomLocal(newLocale);
            // Finishing and restarting the same activity type runs OnCreate again, which applies
            // the stored locale.
            Finish();
            StartActivity(GetType());
        }
    }
}
