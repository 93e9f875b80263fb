// Stand-in for Android.App notifications (Mono.Android): the notification manager keeps what is posted (nothing is shown or heard); pending intents start their activity when sent.
using System;
using System.Collections.Generic;
using Android.Content;

namespace Android.App
{
    public enum NotificationImportance
    {
        None = 0,
        Min = 1,
        Low = 2,
        Default = 3,
        High = 4,
    }

    [Flags]
    public enum NotificationFlags
    {
        AutoCancel = 16,
    }

    public class NotificationChannel : Java.Lang.Object
    {
        public NotificationChannel(string id, string name, NotificationImportance importance)
        {
            Id = id; Name = name; Importance = importance;
        }

        public string Id { get; }
        public string Name { get; }
        public NotificationImportance Importance { get; }
        public bool LightsEnabled { get; private set; }
        public bool VibrationEnabled { get; private set; }

        public void EnableLights(bool lights) => LightsEnabled = lights;
        public void EnableVibration(bool vibration) => VibrationEnabled = vibration;
    }

    public class Notification : Java.Lang.Object
    {
        public NotificationFlags Flags { get; set; }
        public string ChannelId { get; internal set; }
        public string ContentTitle { get; internal set; }
        public string ContentText { get; internal set; }
        public PendingIntent ContentIntent { get; internal set; }
        public long[] Vibrate { get; internal set; }
        public int SmallIcon { get; internal set; }
        public int Color { get; internal set; }
        public Android.Net.Uri Sound { get; internal set; }
    }

    /// <summary>Keeps the channels created and the notifications posted, by id (a new one with the same id replaces the old).</summary>
    public class NotificationManager : Java.Lang.Object
    {
        readonly Dictionary<string, NotificationChannel> _channels = new Dictionary<string, NotificationChannel>();
        readonly Dictionary<int, Notification> _active = new Dictionary<int, Notification>();
        readonly List<Notification> _posted = new List<Notification>();

        public IReadOnlyDictionary<string, NotificationChannel> Channels { get { lock (_active) return new Dictionary<string, NotificationChannel>(_channels); } }

        /// <summary>The notifications in the status bar now, by id.</summary>
        public IReadOnlyDictionary<int, Notification> ActiveNotifications { get { lock (_active) return new Dictionary<int, Notification>(_active); } }

        /// <summary>Every notification shown, in order.</summary>
        public IReadOnlyList<Notification> Posted { get { lock (_active) return _posted.ToArray(); } }

        public void CreateNotificationChannel(NotificationChannel channel)
        {
            lock (_active) _channels[channel.Id] = channel;
        }

        /// <summary>From Android 8 (API 26) a notification is shown only on a channel the app has created; else it is dropped.</summary>
        public void Notify(int id, Notification notification)
        {
            lock (_active)
            {
                if ((int)Android.OS.Build.VERSION.SdkInt >= 26 && (notification.ChannelId == null || !_channels.ContainsKey(notification.ChannelId)))
                {
                    Console.WriteLine("NotificationService: No Channel found for channelId=" + notification.ChannelId + ", notification dropped");
                    return;
                }
                _active[id] = notification;
                _posted.Add(notification);
            }
        }

        /// <summary>The user taps the notification: its content intent is sent, and an AutoCancel one goes away.</summary>
        public void Tap(int id)
        {
            Notification notification;
            lock (_active)
            {
                if (!_active.TryGetValue(id, out notification))
                    return;
                if (notification.Flags.HasFlag(NotificationFlags.AutoCancel))
                    _active.Remove(id);
            }
            notification.ContentIntent?.Send();
        }

        public void Cancel(int id)
        {
            lock (_active) _active.Remove(id);
        }
    }

    [Flags]
    public enum PendingIntentFlags
    {
        UpdateCurrent = 134217728,
    }

    public sealed class PendingIntent : Java.Lang.Object
    {
        static readonly Dictionary<int, PendingIntent> Activities = new Dictionary<int, PendingIntent>();

        PendingIntent(Intent intent) { Intent = intent; }

        public Intent Intent { get; private set; }

        /// <summary>The pending intent for that request code; UpdateCurrent keeps one per code and gives it the new intent's extras.</summary>
        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
        {
            lock (Activities)
            {
                if (Activities.TryGetValue(requestCode, out var existing) && flags.HasFlag(PendingIntentFlags.UpdateCurrent))
                {
                    if (intent.Extras != null)
                        existing.Intent.PutExtras(intent.Extras);
                    return existing;
                }
                var created = new PendingIntent(intent);
                Activities[requestCode] = created;
                return created;
            }
        }

        /// <summary>Performs the intent: starts its activity.</summary>
        public void Send() => ActivityThread.Start(Intent);
    }
}
