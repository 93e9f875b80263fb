// Stand-in for Plugin.Notifications: local notifications, badge and vibration, recorded instead of shown.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Plugin.Notifications
{
    public class Notification
    {
        public int? Id { get; set; }
        public string Title { get; set; }
        public string Message { get; set; }
        public string Sound { get; set; }
        public bool Vibrate { get; set; }
        public IDictionary<string, string> Metadata { get; set; } = new Dictionary<string, string>();
    }

    public interface INotifications
    {
        Task Send(Notification notification);
        Task<int> GetBadge();
        Task SetBadge(int value);
        Task CancelAll();
        void Vibrate(int ms = 300);
    }

    public static class CrossNotifications
    {
        /// <summary>The notifications on show (CancelAll clears them), oldest first.</summary>
        public static readonly List<Notification> Shown = new List<Notification>();

        /// <summary>The length in ms of each vibration asked for.</summary>
        public static readonly List<int> Vibrations = new List<int>();

        public static INotifications Current { get; } = new NotificationsImpl();
    }

    class NotificationsImpl : INotifications
    {
        int _lastId;
        int _badge;

        public Task Send(Notification notification)
        {
            notification.Id = Interlocked.Increment(ref _lastId);
            lock (CrossNotifications.Shown)
                CrossNotifications.Shown.Add(notification);
            Console.WriteLine($"[notification] {notification.Id}: {notification.Title}: {notification.Message}");
            return Task.CompletedTask;
        }

        public Task<int> GetBadge()
        {
            return Task.FromResult(_badge);
        }

        public Task SetBadge(int value)
        {
            // The value is only kept in memory here, whereas the library sets the badge on the app
            // icon.
            _badge = value;
            return Task.CompletedTask;
        }

        public Task CancelAll()
        {
            lock (CrossNotifications.Shown)
                CrossNotifications.Shown.Clear();
            return Task.CompletedTask;
        }

        public void Vibrate(int ms = 300)
        {
            // Nothing vibrates, unlike the library, which runs the device's vibrator for ms
            // milliseconds.
            lock (CrossNotifications.Vibrations)
                CrossNotifications.Vibrations.Add(ms);
        }
    }
}
