// Stand-in for Plugin.PushNotification.Abstractions: the push contracts, the handler the app implements and the event data.
using System;
using System.Collections.Generic;

namespace Plugin.PushNotification.Abstractions
{
    public interface IPushNotificationHandler
    {
        void OnError(string error);
        void OnOpened(NotificationResponse response);
        void OnReceived(IDictionary<string, object> parameters);
    }

    public class NotificationResponse
    {
        public NotificationResponse(IDictionary<string, object> data)
        {
            Data = data;
        }

        public IDictionary<string, object> Data { get; }
    }

    public class PushNotificationDataEventArgs : EventArgs
    {
        public PushNotificationDataEventArgs(IDictionary<string, object> data)
        {
            Data = data;
        }

        public IDictionary<string, object> Data { get; }
    }

    public delegate void PushNotificationDataEventHandler(object source, PushNotificationDataEventArgs e);

    public interface IPushNotification
    {
        /// <summary>The token the push service knows this app install by.</summary>
        string Token { get; }

        /// <summary>The handler that receives every push.</summary>
        IPushNotificationHandler NotificationHandler { get; set; }

        event PushNotificationDataEventHandler OnNotificationReceived;
    }
}
