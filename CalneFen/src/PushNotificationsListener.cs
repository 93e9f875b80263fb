/*
 * Receives push notifications and sends their JSON payloads on to chat downloads, local alerts,
 * location and battery listeners, and SOS handling. OnReceived turns the incoming dictionary into
 * a JObject and passes it to OnMessage. OnMessage unwraps the iOS "data" envelope and then
 * branches on HeartBeat.IsRunning. Payloads with an "event" key go to CheckEvent, while payloads
 * with a "value" array whose first item holds "fromcustomerid" lead to a chat download and a
 * stored notification. Listeners live in static fields set through static methods, so every caller
 * shares them. After processing, any "notification" id is confirmed to the server.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Plugin.PushNotification.Abstractions;
using Acr.UserDialogs;
using Xamarin.Forms;
using Plugin.Notifications;
using Newtonsoft.Json.Linq;
using System.Net.Http;
using Newtonsoft.Json;

namespace CalneFen
{
    public class PushNotificationsListener : IPushNotificationHandler
    {
        protected static readonly XLog.Logger Log = XLog.LogManager.Default.GetLogger("PushNotificationsListener");

        /* SINGLETON */
        private static PushNotificationsListener _instance;
        /// <summary>
        /// The instance is created on first access and returned on every later access; the private
        /// constructor stops other code from making more instances.
        /// </summary>
        public static PushNotificationsListener Instance
        {
            get
            {
                if (_instance == null) {
                    _instance = new PushNotificationsListener();
                }
                return _instance;
            }
        }
        private PushNotificationsListener ()
        {
            
        }

        /// <summary>
        /// Shared static state: one location listener, which each SetPositionUpdateListener call
        /// replaces, and a list of battery listeners that SetBatteryLevelListener creates on first
        /// use. Both stay null until they are first set.
        /// </summary>
        private static ILocationListener _locationListener = null;
        private static List<IBatteryLevelListener> _batteryListener = null;

        public async Task OnMessage(JObject parameters)
        {
            // Logging is posted to the main thread and not awaited, so it may run after the
            // processing below has already started.
            Device.BeginInvokeOnMainThread(() =>
               {
                   Log.Debug("Received Notification!");
               });
            // Process the received Notification


            if (Device.RuntimePlatform == Device.iOS)
            {
                // On iOS the payload fields sit inside a "data" object. Replacing parameters with
                // it lets the key lookups below read the same names on both platforms.
                parameters = parameters.GetValue("data").Value<JObject>();
            }

            // HeartBeat.IsRunning picks the path. When it is true, events are handled in full and
            // new chats are broadcast to the UI. When it is false, CheckEvent runs in onlySOS mode
            // and new chats are announced through local or system notifications.
            if (HeartBeat.IsRunning)
            {
                // if JObject has "event", it's a "direct message"
                if (parameters.TryGetValue("event", out JToken mainType))
                {
                    Device.BeginInvokeOnMainThread(() =>
                   {
                       Log.Debug("Notification event: " + mainType.Value<string>());
                   });
                    await CheckEvent(parameters);
                }
                else
                {
                    // if JObject has "value", it's a "network message" including "new chat"
                    if (parameters.TryGetValue("value", out JToken value))
                    {
                        try
                        {
                            // Only the first element of "value" is inspected. An exception raised
                            // here or during the download is caught below, and only its message is
                            // logged.
                            if (value[0].Value<JObject>().TryGetValue("fromcustomerid", out JToken from))
                            {
                                // The download result decides whether anything is announced: when
                                // it is false, nothing is broadcast and no notification is saved.
                                bool newChats = await Web.DownloadNewChats();
                                // The broadcast and the notification record are built on the main
                                // thread, and "NewChatsAvailable" carries the sender's customer
                                // id. The sender name is read through a null-conditional, so a
                                // sender without a local registration gives a message with an
                                // empty name slot.
                                Device.BeginInvokeOnMainThread(() =>
                                {
                                    if (newChats) {
                                        MessagingCenter.Send(new object(), "NewChatsAvailable", from.Value<int>());

                                        var metadata = new Dictionary<string, string>();
                                        metadata.Add("id", from.Value<int>().ToString());
                                        var notification = new Plugin.Notifications.Notification
                                        {
                                            Title = AppResources.NewChattitle,
                                            Message = string.Format(AppResources.NewChatdescription, Db.Instance.GetRegistration(from.Value<int>())?.FirstName),
                                            Sound = DependencyService.Get<INotificationSoundHelper>().NewChatMessageSound,
                                            Metadata = metadata
                                        };
                                        // On this path the notification is only saved to the
                                        // database; it is not sent to the system.
                                        Db.Instance.SaveNotificationDetails(notification, NotificationType.Chat);
                                    }
                                });
                            }
                        }
                        catch (Exception e)
                        {
                            Log.Error(e.Message);

                        }
                    }
                }
            }
            else
            // app not run
            {
                // if JObject has "event", it's a "direct message"
                if (parameters.TryGetValue("event", out JToken eventToken))
                {
                    // With onlySOS set, CheckEvent answers position and battery events with
                    // SendParentsWatching instead of calling listeners, and it raises SOS alerts
                    // as notifications instead of calling App.SendSos.
                    await CheckEvent(parameters, true);
                }
                else
                {
                    // The app may not exist yet when it is not running. BuildApp is called first
                    // so the MainPage check below can pass.
                    if (App.Instance == null)
                    {
                        App.BuildApp();
                    }

                    if (App.Instance != null && App.Instance.MainPage != null)
                    {
                        // if JObject has "value", it's a "network message" including "new chat"
                        if (parameters.TryGetValue("value", out JToken value))
                        {
                            if (value[0].Value<JObject>().TryGetValue("fromcustomerid", out JToken from))
                            {
                                // Only senders with a local registration are announced. For an
                                // unknown sender the notification is skipped, but the chat
                                // download below still runs.
                                var reg = Db.Instance.GetRegistration(from.Value<int>());
                                if (reg != null)
                                {
                                    var metadata = new Dictionary<string, string>();
                                    metadata.Add("id", from.Value<int>().ToString());
                                    var notification = new Plugin.Notifications.Notification
                                    {
                                        Title = AppResources.NewChattitle,
                                        Message = string.Format(AppResources.NewChatdescription, reg.FirstName),
                                        Sound = DependencyService.Get<INotificationSoundHelper>().NewChatMessageSound,
                                        Metadata = metadata,
                                        Vibrate = true,
                                    };
                                    Db.Instance.SaveNotificationDetails(notification, NotificationType.Chat);
                                    // Android shows the alert through the ILocalNotification
                                    // service. Other platforms raise the app badge by one and send
                                    // the notification through CrossNotifications.
                                    if (Device.RuntimePlatform == "Android")
                                    {
                                        var LocalNotification = DependencyService.Get<ILocalNotification>();
                                        if (LocalNotification != null)
                                        {
                                            LocalNotification.Send(
                                                AppResources.NewChattitle,
                                                string.Format(AppResources.NewChatdescription, Db.Instance.GetRegistration(from.Value<int>()).FirstName),
                                                DependencyService.Get<INotificationSoundHelper>().NewChatMessageSound);
                                        }
                                    }
                                    else
                                    {
                                        // The badge is read, increased and written back, so a
                                        // badge of 2 becomes 3 before the notification is sent.
                                        var badgenumber = await CrossNotifications.Current.GetBadge();
                                        badgenumber += 1;
                                        await CrossNotifications.Current.SetBadge(badgenumber);
                                        await CrossNotifications.Current.Send(notification);
                                    }
                                }
                            }
                            // The download runs whether or not a notification was raised, as long
                            // as a "value" entry exists.
                            await Web.DownloadNewChats();
                        }
                        else
                        {
                            Log.Debug("ERROR PROCESSING PUSH NOTIFICATION! Could not extract value");
                        }
                    } else {
						Log.Debug("ERROR PROCESSING PUSH NOTIFICATION! App and instance not null!");
                    }
                }
            }

            // This step runs after whichever branch above was taken. A top-level "notification"
            // entry is read as an integer id and confirmed to the server.
            if (parameters.TryGetValue("notification", out JToken id))
            {
                await Web.ConfirmNotification(id.Value<int>());
            }
        }


        /// <summary>
        /// The token is stored before anything else, so it is kept even when server registration is
        /// skipped or fails. Server registration happens only when both the customer id and the
        /// device id are positive.
        /// </summary>
        public async Task OnRegistered(string Token)
        {
            Log.Debug($"Push Notification - Device Registered - Token : {Token}");
            AppSettings.PushToken = Token;

            try
            {
                if (AppSettings.CustomerId > 0 && AppSettings.DeviceId > 0)
                {
                    var result = await Web.RegisterPushToken((int)AppSettings.CustomerId, AppSettings.DeviceId, Token);
                    // A null result is not treated as an error; only a non-OK status is logged.
                    // Any exception during registration is shown to the user in an alert rather
                    // than logged.
                    if (result != null && result.status != "OK")
                    {
                        Log.Error("Error registering device for push notifications");
                    }
                }
            }
            catch (Exception ex)
            {
                UserDialogs.Instance.Alert("Error registering pn: " + ex.Message);
            }

        }

        /// <summary>
        /// Clears the stored token, tells the user, and registers a null token with the server
        /// under the same positive-id conditions as OnRegistered.
        /// </summary>
        async void OnUnregistered()
        {
            Log.Debug("Push Notification - Device Unregistered");
            AppSettings.PushToken = null;

            UserDialogs.Instance.Alert("Pushtoken reset");

            if (AppSettings.CustomerId > 0 && AppSettings.DeviceId > 0)
            {
                var result = await Web.RegisterPushToken((int)AppSettings.CustomerId, AppSettings.DeviceId, null);
                if (result != null && result.status != "OK")
                {
                    Log.Error("Error unregistering device for push notifications");
                }
            }
        }


        /// <summary>
        /// Replaces any previous listener. Passing null means position updates are no longer
        /// delivered, although last positions are still saved.
        /// </summary>
        public static void SetPositionUpdateListener(ILocationListener locationListener)
        {
            _locationListener = locationListener;
        }

        /// <summary>
        /// Handles the event types "directmessage", "SOS", "PayNote" and "BalanceInfo"; any other
        /// value is only logged. With onlySOS true, position and battery messages are answered with
        /// SendParentsWatching and SOS raises a notification. With it false, they go to listeners
        /// and to App.SendSos. A JSON object without "event" is ignored.
        /// </summary>
        public static async Task CheckEvent(JObject json, bool onlySOS = false)
        {
            if (json.TryGetValue("event", out JToken mainType))
            {
                if (mainType.Value<string>() == "directmessage")
                {
                    if (json.TryGetValue("body", out JToken body))
                    {
                        // A direct message carries its own event name inside body. Only
                        // "positionupdate" and "batterylevel" are handled; other names do nothing.
                        var bodyEvent = body.SelectToken("event");
                        if (bodyEvent != null && bodyEvent.Value<string>() == "positionupdate")
                        {

                            if (onlySOS)
                            {
                                await Web.SendParentsWatching(0, body.SelectToken("from").Value<int>());
                            }
                            else
                            {
                                Log.Debug("Processing location update message");
                                if (_locationListener != null)
                                {
                                    // The listener receives sender id, accuracy, latitude,
                                    // longitude and UTC time in that order, which is not the order
                                    // the Position constructor below takes.
                                    _locationListener.UpdatePosition(body.SelectToken("from").Value<int>(),
                                                                     body.SelectToken("accuracy").Value<double>(),
                                                                     body.SelectToken("latitude").Value<double>(),
                                                                     body.SelectToken("longitude").Value<double>(),
                                                                     body.SelectToken("timeutc").Value<long>());
                                }
                            }
                            // The last position is saved on both the onlySOS and the listener
                            // path, but only when timeutc is positive; for example, timeutc 0
                            // stores nothing.
                            if (body.SelectToken("timeutc").Value<long>() > 0)
                            {
                                Db.Instance.SaveLastPosition(
                                    body.SelectToken("from").Value<int>(),
                                    new Position(
                                        body.SelectToken("latitude").Value<double>(),
                                        body.SelectToken("longitude").Value<double>(),
                                        body.SelectToken("accuracy").Value<double>(),
                                        body.SelectToken("timeutc").Value<long>()));
                            }

                        }
                        else if (bodyEvent != null && bodyEvent.Value<string>() == "batterylevel")
                        {

                            if (onlySOS)
                            {
                                await Web.SendParentsWatching(0, body.SelectToken("from").Value<int>());
                            }
                            else
                            {
                                Log.Debug("Processing message batterylevel: " + body.SelectToken("level").Value<int>());
                                // A copy of the listener list is iterated, so a listener added or
                                // removed meanwhile does not break the foreach.
                                if (_batteryListener != null && _batteryListener.Count > 0)
                                {
                                    foreach (var item in _batteryListener.ToList())
                                    {
                                        item.BatteryLevel(body.SelectToken("from").Value<int>(),
                                                            body.SelectToken("level").Value<int>(),
                                                            body.SelectToken("charging").Value<bool>());
									}
                                }
                            }
                        }
                    }

                }
                else if (mainType.Value<string>() == "SOS")
                {
                    // In SOS messages the position fields are optional tokens: any that are
                    // missing become 0 when passed to SendSos below.
                    if (json.TryGetValue("body", out JToken body))
                    {
                        Log.Debug("SOS RECEIVED! SOUND THE ALARMS!");
                        var latitude = body.SelectToken("latitude");
                        var longitude = body.SelectToken("longitude");
                        var accuracy = body.SelectToken("accuracy");
                        var timestamp = body.SelectToken("timeutc");
                        if (onlySOS)
                        {
                            int customerId = 0;
                            // An alert is raised only when the "from" id is above zero and matches
                            // the ChildId of a stored registration. That registration's first name
                            // goes into the message.
                            if (json.TryGetValue("body", out JToken sosBody))
                            {
                                customerId = sosBody.SelectToken("from").Value<int>();
                            }
                            if (customerId > 0)
                            {
                                Registration reg = Db.Instance.GetRegistrations().FirstOrDefault(x => x.ChildId == customerId);
                                if (reg != null)
                                {
                                    // Android sends a local notification with the siren sound;
                                    // other platforms send a CrossNotifications notification with
                                    // the same sound.
                                    if (Device.RuntimePlatform == "Android")
                                    {
                                        var LocalNotification = DependencyService.Get<ILocalNotification>();
                                        if (LocalNotification != null)
                                        {
                                            LocalNotification.Send(
                                                AppResources.SOStitle,
                                                string.Format(AppResources.SOSdescription, reg.FirstName),
                                                DependencyService.Get<INotificationSoundHelper>().SirenSound);
                                        }
                                    } else {
                                        var notification = new Plugin.Notifications.Notification
                                        {
                                            Title = AppResources.SOStitle,
                                            Message = string.Format(AppResources.SOSdescription, reg.FirstName),
                                            Sound = DependencyService.Get<INotificationSoundHelper>().SirenSound
                                        };
                                        await CrossNotifications.Current.Send(notification);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // With the app running, the SOS goes to App.Instance.SendSos. For
                            // example, a body without "accuracy" passes 0f for accuracy.
                            App.Instance.SendSos(body.SelectToken("from").Value<int>(),
                                                     latitude?.Value<float>() ?? 0f,
                                                     longitude?.Value<float>() ?? 0f,
                                                     accuracy?.Value<float>() ?? 0f,
                                                     timestamp?.Value<long>() ?? 0);
                        }
                    }
                    else
                    {
                        Log.Debug("Could not find event in body");
                    }
                }
                else if (mainType.Value<string>() == "PayNote")
                {
                    // Payment messages are acted on only when the top-level "status" is "OK". The
                    // registration is matched by the "iccid" string in body, and the user is
                    // notified with the chat-message sound.
                    if (json.TryGetValue("status", out JToken status) && status.Value<string>() == "OK")
                    {
                        Log.Debug("Payment approved");
                        if (json.TryGetValue("body", out JToken body))
                        {
                            var iccidToken = body.SelectToken("iccid");
                            if (iccidToken != null)
                            {
                                Registration reg = Db.Instance.GetRegistrations().FirstOrDefault(x => x.Iccid == iccidToken.Value<string>());
                                if (reg != null)
                                {
                                    if (Device.RuntimePlatform == "Android")
                                    {
                                        var LocalNotification = DependencyService.Get<ILocalNotification>();
                                        if (LocalNotification != null)
                                        {
                                            LocalNotification.Send(
                                                AppResources.Paidtitle,
                                                string.Format(AppResources.Paiddescription, reg.FirstName),
                                                DependencyService.Get<INotificationSoundHelper>().NewChatMessageSound);
                                        }
                                    }
                                    else
                                    {
                                        var notification = new Notification
                                        {
                                            Title = AppResources.Paidtitle,
                                            Message = string.Format(AppResources.Paiddescription, reg.FirstName),
                                            Sound = DependencyService.Get<INotificationSoundHelper>().NewChatMessageSound
                                        };
                                        await CrossNotifications.Current.Send(notification);
                                    }
                                }
                            }
                        }
                    }
                }
                else if (mainType.Value<string>() == "BalanceInfo")
                {
                    // BalanceInfo messages are only logged; nothing else happens.
                    Log.Debug("BalanceInfo message received!");
                }
                else
                {
                    Log.Debug("Could not find body in json message");
                }
            }
        }

        /// <summary>
        /// Adds the listener without checking for duplicates, so a listener added twice receives
        /// each battery update twice.
        /// </summary>
        public static void SetBatteryLevelListener(IBatteryLevelListener batterylevelListener)
        {
            if (_batteryListener == null)
            {
                _batteryListener = new List<IBatteryLevelListener>();
            }
            _batteryListener.Add(batterylevelListener);
        }

        /// <summary>
        /// List.Remove drops only the first matching entry, and a listener that is not found is
        /// logged as an error. A null or empty list is skipped without logging.
        /// </summary>
        public static void RemoveBatteryListener(IBatteryLevelListener batterylevelListener)
        {
            if (_batteryListener != null && _batteryListener.Count > 0)
            {
                if (_batteryListener.Remove(batterylevelListener))
                {
                    Log.Debug("Battery level listener removed succesfully");
                }
                else
                {
                    Log.Error("Battery level listener was not found in the list!");
                }
            }
        }

        /// <summary>
        /// Errors are written to the log and also shown to the user in an alert dialog.
        /// </summary>
        public void OnError(string error)
        {
            Log.Debug($"Push notification error - {error}");
            UserDialogs.Instance.Alert($"Push notification error - {error}");
        }

        public void OnOpened(NotificationResponse response)
        {
            Log.Debug("Notification opened");
        }

        /// <summary>
        /// A "data" entry is cast straight to JObject, so it must already be one. Otherwise the
        /// whole dictionary is serialized and parsed again into a JObject. Because the method is
        /// async void, callers cannot await the processing.
        /// </summary>
        public async void OnReceived(IDictionary<string, object> parameters)
        {


            if (parameters.ContainsKey("data"))
            {
                await OnMessage((JObject)parameters["data"]);
            }
            else
            {
                await OnMessage(JObject.Parse(JsonConvert.SerializeObject(parameters)));
            }
        }

    }


}
