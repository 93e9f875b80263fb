// Stand-in for the Android Support library (Android.Support.V4): permission checks and requests, and the notification builder.
using Android.App;
using Android.Content;
using Android.Content.PM;

namespace Android.Support.V4.Content
{
    public static class ContextCompat
    {
        public static Permission CheckSelfPermission(Context context, string permission) => context.PackageManager.CheckPermission(permission);
    }
}

namespace Android.Support.V4.App
{
    public static class ActivityCompat
    {
        /// <summary>
        /// Asks the user (the system's permission dialog): each permission not yet granted gets the answer the host set in
        /// <see cref="PackageManager.UserAnswer"/>; the activity's OnRequestPermissionsResult gets the results afterwards.
        /// </summary>
        public static void RequestPermissions(Activity activity, string[] permissions, int requestCode)
            => Android.App.ActivityThread.RequestPermissions(activity, permissions, requestCode);
    }

    public static class NotificationCompat
    {
        public class Builder : Java.Lang.Object
        {
            readonly Notification _notification = new Notification();

            public Builder(Context context, string channelId)
            {
                _notification.ChannelId = channelId;
            }

            public Builder SetContentIntent(PendingIntent intent) { _notification.ContentIntent = intent; return this; }
            public Builder SetContentTitle(string title) { _notification.ContentTitle = title; return this; }
            public Builder SetContentText(string text) { _notification.ContentText = text; return this; }
            public Builder SetVibrate(long[] pattern) { _notification.Vibrate = pattern; return this; }
            public Builder SetSmallIcon(int icon) { _notification.SmallIcon = icon; return this; }
            public Builder SetColor(int argb) { _notification.Color = argb; return this; }
            public Builder SetSound(Android.Net.Uri sound) { _notification.Sound = sound; return this; }

            public Notification Build() => _notification;
        }
    }
}
