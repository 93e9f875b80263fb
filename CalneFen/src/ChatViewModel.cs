/*
 * Drives a chat screen with one other customer: it pages stored chats from the local database into
 * Messages and sends text, doodle and voice messages through the web service. Each send builds a
 * SendChatJson and awaits Web.SendChat. On an OK status it reads the new chat id and timestamp
 * from the returned JSON array and saves the chat to the database. The view learns about clearing,
 * cancelling and scrolling through events, and about finished sends through MessagingCenter
 * messages. Because the constructor subscribes to MessagingCenter and to the database's
 * ChatChanged event, callers must call both Close and OnClose when done.
 */
using System;
using System.Linq;
using System.Windows.Input;
using System.Collections.ObjectModel;
using CalneFen.Controls;
using Acr.UserDialogs;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;
using XLog;

namespace CalneFen
{
    public class ChatViewModel : ViewModelBase
    {
        protected static readonly Logger Log = LogManager.Default.GetLogger("ChatViewModel");

        public event EventHandler RefreshRequested;

        public ICommand SendDoodleCommand { get; private set; }
        public ICommand SendTextCommand { get; private set; }
        public ICommand RecordCommand { get; private set; }
        public ICommand PlayCommand { get; private set; }
        public ICommand ClearCommand { get; private set; }
        public ICommand CancelCommand { get; private set; }

        /// <summary>
        /// The recorder and player are created through DependencyService on first use, and
        /// _recording tells RecordChat whether the next tap starts or stops a recording.
        /// </summary>
        AudioRecorder _audioRecorder;
        AudioPlayer _audioPlayer;
        bool _recording = false;

        public event EventHandler OnClearChatCommand;
        public event EventHandler OnCancelCommand;

        public event EventHandler OnScrollToEnd;

        private ObservableCollection<ChatView> _messages;
        public ObservableCollection<ChatView> Messages
        {
            get
            {
                return _messages;
            }
            set
            {
                _messages = value;
                RaisePropertyChanged("Messages");
            }
        }

        //each time we want to get another BelnotiaChat set of chats 
        public int _limit = 10;
        /// <summary>
        /// Counts how many older messages have been paged in, growing by _limit after each history
        /// load: 0, then 10, then 20 with the default limit.
        /// </summary>
        public int _skipMessages;

        /// <summary>
        /// Stays true for the whole of LoadChats, so a second call made while one is running
        /// returns at once.
        /// </summary>
        private bool isLoading;

        private long _toCustomerId;
        /// <summary>
        /// Used as tocustomerid in every message sent from this view model.
        /// </summary>
        public long ToCustomerId
        {
            get { return _toCustomerId; }
            set
            {
                _toCustomerId = value;
                RaisePropertyChanged("ToCustomerId");
            }
        }
        public ChatViewModel()
            :base()
        {
            // The database singleton holds a reference to this view model through this handler
            // until OnClose removes it.
            Db.Instance.ChatChanged += new Db.ChatChangedEventHandler(ChatChanged);
            Messages = new ObservableCollection<ChatView>();
            SendDoodleCommand = new Command<SignaturePad>((doodle) => SendDoodleChat(doodle));
            SendTextCommand = new Command<Xamarin.Forms.Editor>((editor) => SendTextChat(editor));
            RecordCommand = new Command<Xamarin.Forms.Button>((button) => RecordChat(button));
            // Each command passes its bound element (the pad, editor or button) or a chat id
            // straight to its handler.
            PlayCommand = new Command<int>((id) => PlayChat(id));
            ClearCommand = new Xamarin.Forms.Command(() => ClearChatPanel());
            CancelCommand = new Xamarin.Forms.Command(() => CancelChatPanel());

            // Lets list cells ask for playback by the chat's local id without holding a reference to this
            // view model.
            MessagingCenter.Subscribe<object, int>(this, "PlayClicked", (sender,message) => {
                PlayChat(message);
            });
        }
        /// <summary>
        /// Removes the MessagingCenter subscription and stops playback; the database handler is
        /// removed separately by OnClose.
        /// </summary>
        public void Close()
        {
            MessagingCenter.Unsubscribe<object,int>(this, "PlayClicked");
            if (_audioPlayer != null)
                _audioPlayer.StopAudio();
        }

        /// <summary>
        /// With newchats true it appends rows newer than the highest MessageId already in Messages.
        /// With false it pages older history onto the top using _skipMessages and _limit.
        /// </summary>
        public void LoadChats(int customerId, bool newchats)
        {
            if (isLoading)
                return;

            isLoading = true;

            if (newchats) //in case we want appended chats after posting them
            {
                // With an empty list the last id stays 0, so GetNewChats is asked for everything
                // after id 0.
                int lastmessageId = 0;

                if (Messages != null && Messages.Count > 0)
                    lastmessageId = Messages.Max(x => x.MessageId);

                var newchatsfromdb = Db.Instance.GetNewChats(customerId, lastmessageId);
                foreach (Chat chatresult in newchatsfromdb)
                {
                    Log.Debug("Adding message: " + chatresult.MessageId + " to collection!");

                    Messages.Add(new ChatView(chatresult));
                }
            }
            else
            {
                var chatsFromDb = Db.Instance.GetChats(customerId, _skipMessages, _limit);
                foreach(Chat chatresult in chatsFromDb)
                {
                    Log.Debug("Inserting message ID: " + chatresult.MessageId);
                    // Each row goes in at index 0, so the last row returned ends up at the top; if
                    // rows arrive newest first, the list reads oldest to newest.
                    Messages.Insert(0, new ChatView(chatresult));
                }

                // Only the first page jumps to the end; later pages leave the scroll position
                // alone.
                if (_skipMessages == 0)
                {
                    //scroll to end the first time
                    if (OnScrollToEnd != null)
                        OnScrollToEnd(this, new EventArgs());
                }

                // With _limit 10, successive loads ask for skip 0, 10, 20 and so on.
                _skipMessages += _limit; //ready for next load..
            }

            // The flag is cleared before the final notification and scroll, so handlers reacting
            // to them can start another load.
            isLoading = false;

            // This is raised even though the collection notifies on its own, so views bound to the
            // property read it again.
            RaisePropertyChanged("Messages");

            //scroll view to the appended chats; older history stays where the user scrolled to
            if (newchats && OnScrollToEnd != null)
                OnScrollToEnd(this, new EventArgs());
        }

        void ChatChanged(object sender, int thread)
        {
        }

        void ClearChatPanel()
        {
            if (OnClearChatCommand != null)
                OnClearChatCommand(this, new EventArgs());
        }

        void CancelChatPanel()
        {
            if (OnCancelCommand != null)
                OnCancelCommand(this, new EventArgs());
        }

        /// <summary>
        /// Turns the pad's timed strokes into a compressed message and sends it with type visual.
        /// On success it stores the chat and caches the drawn image under the server's chat id.
        /// </summary>
        async void SendDoodleChat(SignaturePad doodle)
        {
            Log.Debug("Sending chat...");
            // The loading dialog stays up until the using block ends, and that includes the
            // awaited send.
            using (var dialog = UserDialogs.Instance.Loading(AppResources.Loading, null, null, true))
            {
                JArray parentItem = new JArray();

                foreach (var inkStroke in doodle.TimedPoints)
                {
                    JArray stroke = new JArray();
                    foreach (var point in inkStroke)
                    {
                        JObject item = new JObject();
                        item.Add("x", point.x);
                        item.Add("y", point.y);
                        item.Add("timestamp", point.timestamp);
                        //the timestamp helps keep a uniform line quality when redrawing it

                        stroke.Add(item);
                    }
                    parentItem.Add(stroke);
                }
                var strRes = parentItem.ToString();

                // The width is passed as is on Android and halved elsewhere: a pad 300 wide gives
                // 300 on Android and 150 on other platforms.
                string message = ChatProcessing.Compress(doodle.TimedPoints, true, Device.RuntimePlatform == Device.Android ? (float)doodle.Width : (float)doodle.Width / 2.0f);

                // now we send it
                var json = new Web.SendChatJson()
                {
                    belnotiaid = AppSettings.DeviceId,
                    fromcustomerid = AppSettings.CustomerId,
                    tocustomerid = ToCustomerId,
                    chatgroupid = 0,
                    message = message,
                    messagetype = "visual"
                };

                var result = await Web.SendChat(json);
                // A null result or any status other than OK is only logged; nothing is saved and
                // the pad is left as it is.
                if (result != null && result.status == "OK")
                {
                    Log.Debug("Chat sent successfully!");

                    // The reply value is a JSON array whose first element carries the assigned
                    // chatid and timestamp.
                    JArray resultArray = JArray.Parse(result.value);

                    Chat chat = new Chat { FromCustomerId = json.fromcustomerid, Message = json.message, MessageId = resultArray[0].Value<int>("chatid"), MessageType = ChatProcessing.MessageType.VISUAL, TimeStamp = AndroidTime.From(resultArray[0].Value<int>("timestamp")), ToCustomerId = json.tocustomerid };
                    Db.Instance.SaveChat(chat);

                    // The cache image is keyed by the server-assigned id, the same MessageId saved
                    // just above.
                    doodle.SaveCacheImage(chat.MessageId);
                }
                else
                    Log.Error("Error sending chat!");
            }
        }
        /// <summary>
        /// Sends the editor's text with type text. Empty or null text sends nothing, although the
        /// loading dialog still opens and closes.
        /// </summary>
        async void SendTextChat(Editor editor)
        {
            Log.Debug("Sending chat...");
            using (var dialog = UserDialogs.Instance.Loading(AppResources.Loading, null, null, true))
            {
                string message = editor.Text;

                if (!String.IsNullOrEmpty(message))
                {
                    // now we send it
                    var json = new Web.SendChatJson()
                    {
                        belnotiaid = AppSettings.DeviceId,
                        fromcustomerid = AppSettings.CustomerId,
                        tocustomerid = ToCustomerId,
                        chatgroupid = 0,
                        message = message,
                        messagetype = "text"
                    };

                    var result = await Web.SendChat(json);
                    if (result != null && result.status == "OK")
                    {
                        Log.Debug("Chat sent successfully!");

                        JArray resultArray = JArray.Parse(result.value);

                        Chat chat = new Chat { FromCustomerId = json.fromcustomerid, Message = message, MessageId = resultArray[0].Value<int>("chatid"), MessageType = ChatProcessing.MessageType.TEXT, TimeStamp = AndroidTime.From(resultArray[0].Value<int>("timestamp")), ToCustomerId = json.tocustomerid };
                        Db.Instance.SaveChat(chat);

                        //Send Event Back to update the Chat Window
                        MessagingCenter.Send<object>(new object(), "removechat");
                    }
                    else
                        Log.Error("Error sending chat!");
                }
            }
        }

        /// <summary>
        /// Each call toggles the recorder. The first tap starts recording and relabels the button.
        /// The next tap stops it, plays the recording back, and sends it base64-encoded as a voice
        /// message. Any exception along the way is caught and only logged.
        /// </summary>
        async void RecordChat(Xamarin.Forms.Button button)
        {
            try
            {
                if (_recording)
                {

                    _audioRecorder.StopRecord();
                    _recording = false;

                    button.Text = AppResources.Record;
                    if (_audioPlayer == null)
                        _audioPlayer = DependencyService.Get<CalneFen.Controls.AudioPlayer>();
                    // Called here with no data, unlike PlayChat, which passes decoded bytes.
                    _audioPlayer.PlayAudio();
                    byte[] soundBytes = _audioRecorder.Binary;

                    using (var dialog = UserDialogs.Instance.Loading(AppResources.Loading, null, null, true))
                    {
                        // we have to convert it to base64 because for some strange reason the MD5 request signature is getting messed up
                        string message = Convert.ToBase64String(soundBytes);

                        var json = new Web.SendChatJson()
                        {
                            belnotiaid = AppSettings.DeviceId,
                            fromcustomerid = AppSettings.CustomerId,
                            tocustomerid = ToCustomerId,
                            chatgroupid = 0,
                            message = message,
                            messagetype = "voice"
                        };

                        var result = await Web.SendChat(json);
                        if (result != null && result.status == "OK")
                        {
                            Log.Debug("Chat sent successfully!");

                            JArray resultArray = JArray.Parse(result.value);

                            Chat chat = new Chat { FromCustomerId = json.fromcustomerid, Message = message, MessageId = resultArray[0].Value<int>("chatid"), MessageType = ChatProcessing.MessageType.VOICE, TimeStamp = AndroidTime.From(resultArray[0].Value<int>("timestamp")), ToCustomerId = json.tocustomerid };
                            Db.Instance.SaveChat(chat);

                            //Send Event Back to update the Chat Window
                            MessagingCenter.Send<ChatViewModel>(this, "removevoice");

                        }
                    }
                }
                else
                {
                    // The recorder is created on the first recording and reused afterwards.
                    if (_audioRecorder == null) _audioRecorder = DependencyService.Get<CalneFen.Controls.AudioRecorder>();
                    _audioRecorder.StartRecord();
                    _recording = true;

                    button.Text = AppResources.StopRecording;
            
                    //This reduces the size of the learn button
                    //because the stop text reduces the size of the button
                    if (Device.RuntimePlatform == "iOS")
                    {
                        // Setting -1 clears the width request, so the button sizes itself to the
                        // new label.
                        button.WidthRequest = -1;
                    }
                }
            }
            catch (Exception)
            {
                Log.Error("Exception occurred while processing sound");
            }
        }

        /// <summary>
        /// Loads the stored voice for a chat's local id, decodes its base64 text back to bytes and
        /// plays them. It is also reached through the PlayClicked message.
        /// </summary>
        public void PlayChat(int id)
        {
            byte[] bytes = Convert.FromBase64String(Db.Instance.GetVoice(id));

            if (_audioPlayer == null) _audioPlayer = DependencyService.Get<CalneFen.Controls.AudioPlayer>();
                _audioPlayer.PlayAudio(bytes);
        }

        /// <summary>
        /// Detaches the database handler added in the constructor; because this is separate from
        /// Close, both calls are needed to release this view model.
        /// </summary>
        public void OnClose()
        {
            Db.Instance.ChatChanged -= ChatChanged;
        }
    }

}
