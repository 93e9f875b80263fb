// Stand-in for Plugin.PushNotification's Android manager: initialisation (default channel) and the push data an opened notification's intent carries.
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Plugin.PushNotification.Abstractions;

namespace Plugin.PushNotification
{
    public static class PushNotificationManager
    {
        public static string DefaultNotificationChannelId { get; set; } = "PushNotificationChannel";

        public static string DefaultNotificationChannelName { get; set; } = "General";

        public static bool IsInitialized { get; private set; }

        /// <summary>Creates the default notification channel (API 26+) under the id set at that moment, when asked to.</summary>
        public static void Initialize(Context context, bool resetToken, bool createDefaultNotificationChannel = true, bool autoRegistration = true)
        {
            IsInitialized = true;
            if (createDefaultNotificationChannel && (int)Android.OS.Build.VERSION.SdkInt >= 26)
            {
                var manager = (NotificationManager)context.GetSystemService(Context.NotificationService);
                manager.CreateNotificationChannel(new NotificationChannel(DefaultNotificationChannelId, DefaultNotificationChannelName, NotificationImportance.Default));
            }
        }

        /// <summary>An intent with extras comes from a tapped push: its data goes to the handler's OnOpened.</summary>
        public static void ProcessIntent(Intent intent, bool enableDelayedResponse = true)
        {
            var extras = intent?.Extras;
            if (extras == null || extras.KeySet().Count == 0)
                return;
            var data = new Dictionary<string, object>();
            foreach (var key in extras.KeySet())
                data[key] = extras.Get(key);
            CrossPushNotification.Current.NotificationHandler?.OnOpened(new NotificationResponse(data));
        }
    }
}
