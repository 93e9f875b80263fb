/*
 * Android application class that sets up push notifications at process start and tracks the
 * current activity for plugins. OnCreate initializes the push manager and stores the push token in
 * app settings. It also turns each received push that names a registered sender into a local
 * new-chat notification with its sound. Activities that are created, started or resumed become
 * CrossCurrentActivity's current one through the lifecycle callbacks. InitLogger, a separate
 * static entry point, wires console and file logging, and CreateChannel makes the default
 * notification channel at most once.
 */
using System.Security.Cryptography.X509Certificates;
using Android.Media;
using Android.OS;
using Android.App;
using Android.Net.Http;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Util;
using Android.Webkit;
using ModernHttpClient;
using Plugin.PushNotification;
using Plugin.PushNotification.Abstractions;
using XLabs.Ioc;
using XLabs.Platform.Device;
using XLog;
using XLog.Formatters;
using XLog.NET.Targets;
using PCLStorage;
using Xamarin.Forms;
using System;
using Plugin.CurrentActivity;
using Application = Android.App.Application;
using CalneFen;
using Newtonsoft.Json.Linq;

namespace PridaRen
{
    [Application]
    public class MainApplication : Application, Application.IActivityLifecycleCallbacks
    {
        /// <summary>
        /// Set by InitLogger; null until then.
        /// </summary>
        public static FastFileTarget FileLog;
        protected static Logger Log => LogManager.Default.GetLogger(nameof(MainApplication));
        public MainApplication(IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
          : base(handle, transfer)
        {
        }

        public override void OnCreate()
        {
            base.OnCreate();
            // Registered in OnCreate, before any activity starts, so the first activity's created
            // callback is seen.
            RegisterActivityLifecycleCallbacks(this);

            PushNotificationManager.Initialize(this, false, true, true);
            CrossPushNotification.Current.NotificationHandler = PushNotificationsListener.Instance;
            // The token the push service knows this install by, which sign-in registers at the backend.
            AppSettings.PushToken = CrossPushNotification.Current.Token;

            CrossPushNotification.Current.OnNotificationReceived += (s, p) =>
            {
                Log.Debug("PUSH NOTIFICATION RECEIVED!!");
                // Initializes Forms with this application context so the DependencyService lookups
                // below can resolve.
                Xamarin.Forms.Forms.Init(this, null);
                ILocalNotification notifications = DependencyService.Get<ILocalNotification>();
                // The chat alert names the child a chat push ("value"[0].fromcustomerid) comes from;
                // a push that is no chat from a registered child shows nothing here.
                var from = JObject.FromObject(p.Data).SelectToken("value[0].fromcustomerid");
                var reg = from == null ? null : Db.Instance.GetRegistration(from.Value<int>());
                if (notifications != null && reg != null)
                {
                    notifications.Send(AppResources.NewChattitle, string.Format(AppResources.NewChatdescription, reg.FirstName), DependencyService.Get<INotificationSoundHelper>().NewChatMessageSound);
                }
            };

            if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
            {
                // These ids match the channel CreateChannel makes below, so the plugin posts into
                // that channel on Android 8 and later.
                PushNotificationManager.DefaultNotificationChannelId = "DefaultChannel";
                PushNotificationManager.DefaultNotificationChannelName = "General";
            }
            CreateChannel();
        }

        public override void OnTerminate()
        {
            base.OnTerminate();
            // Removes the lifecycle callbacks added in OnCreate.
            UnregisterActivityLifecycleCallbacks(this);
        }

        public void OnActivityCreated(Activity activity, Bundle savedInstanceState)
        {
            CrossCurrentActivity.Current.Activity = activity;
        }

        public void OnActivityDestroyed(Activity activity)
        {
        }

        public void OnActivityPaused(Activity activity)
        {
        }

        public void OnActivityResumed(Activity activity)
        {
            CrossCurrentActivity.Current.Activity = activity;
        }

        public void OnActivitySaveInstanceState(Activity activity, Bundle outState)
        {
        }

        public void OnActivityStarted(Activity activity)
        {
            CrossCurrentActivity.Current.Activity = activity;
        }

        public void OnActivityStopped(Activity activity)
        {
        }

        public static void InitLogger()
        {
            var lineFormatter = new LineFormatter();
            var config = new LogConfig(lineFormatter);

            var consoleTarget = new ConsoleTarget(lineFormatter);
            config.AddTarget(LogLevel.Debug, LogLevel.Fatal, consoleTarget);

            // Console gets Debug through Fatal; the file target gets only Debug entries, written
            // to belnotia.log in local storage, and that folder is saved as the log path.
            FileLog = new FastFileTarget(lineFormatter, FileSystem.Current.LocalStorage.Path + "/belnotia.log");
            config.AddTarget(LogLevel.Debug, LogLevel.Debug, FileLog);
            AppSettings.LogFilePath = FileSystem.Current.LocalStorage.Path;
            LogManager.Init(config);
        }

        public static bool mChannelCreated = false;

        public static void CreateChannel()
        {
            // The static flag makes repeat calls do nothing for the life of the process; it is set
            // before the work, so a failed creation is not retried.
            if (!mChannelCreated)
            {
                mChannelCreated = true;
                var notificationManager = Android.App.Application.Context.GetSystemService(Android.App.Application.NotificationService) as NotificationManager;

                if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
                {
                    // Channels exist only from API 26 (Android O); High importance lets
                    // notifications make sound and show as heads-up.
                    var channel = new NotificationChannel("DefaultChannel", "General", NotificationImportance.High);
                    channel.EnableLights(true);
                    channel.EnableVibration(true);
                    notificationManager.CreateNotificationChannel(channel);
                }
            }
        }
    }
}
