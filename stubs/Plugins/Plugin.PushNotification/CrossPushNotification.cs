// Stand-in for Plugin.PushNotification: the push service's receiving end, with a call that delivers a payload as the service would.
using System;
using System.Collections.Generic;
using System.IO;
using Plugin.PushNotification.Abstractions;

namespace Plugin.PushNotification
{
    public static class CrossPushNotification
    {
        static readonly PushNotificationImpl Impl = new PushNotificationImpl();

        public static IPushNotification Current => Impl;

        /// <summary>
        /// Delivers a push payload the way the push service does: the registered handler's OnReceived,
        /// then the OnNotificationReceived event.
        /// </summary>
        public static void Deliver(IDictionary<string, object> data)
        {
            Impl.Receive(data);
        }
    }

    class PushNotificationImpl : IPushNotification
    {
        static readonly object Lock = new object();

        /// <summary>Generated once per app folder and kept in a file there, like the token of one app install.</summary>
        public string Token
        {
            get
            {
                var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal, Environment.SpecialFolderOption.Create), "push_token");
                lock (Lock)
                {
                    if (File.Exists(path))
                        return File.ReadAllText(path);
                    var token = Guid.NewGuid().ToString("N") + Guid.NewGuid().ToString("N");
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    File.WriteAllText(path, token);
                    return token;
                }
            }
        }

        public IPushNotificationHandler NotificationHandler { get; set; }

        public event PushNotificationDataEventHandler OnNotificationReceived;

        internal void Receive(IDictionary<string, object> data)
        {
            NotificationHandler?.OnReceived(data);
            OnNotificationReceived?.Invoke(this, new PushNotificationDataEventArgs(data));
        }
    }
}
