/*
 * Application entry object that builds the single root page, holds app-wide services as statics,
 * and drives login, lifecycle and navigation. BuildApp sets the static Instance, the root page and
 * the shared Navigation service, which OnResume, NavigateToSample and
 * PageTypeIsAlreadyAtTopOfStack later read, so it must run before any of them. Login results are
 * saved to AppSettings.Token. On Android, sleep and resume stop and restart the heartbeat, report
 * watching state per registration, and check for new chats, which are announced through
 * MessagingCenter.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Plugin.Notifications;
using Plugin.Settings;
using Plugin.Settings.Abstractions;
using CalneFen.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalneFen
{ 
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class App : Application, INotifyPropertyChanged
    {
        static readonly XLog.Logger Log = XLog.LogManager.Default.GetLogger("App");
        private bool _isLoggedIn;

        public static string AppVersion
        {
            get { return _appversion; }
            set { _appversion = value; }
        }
        private static string _appversion;

        public event PropertyChangedEventHandler PropertyChanged;

        private static WebRequestQueue _webRequestQueue;

        /// <summary>
        /// The first read creates the queue and starts it, and later reads return that same started
        /// instance.
        /// </summary>
        public static WebRequestQueue WebRequests
        {
            get
            {
                if (_webRequestQueue == null)
                {
                    _webRequestQueue = new WebRequestQueue();
                    _webRequestQueue.Start();
                }

                return _webRequestQueue;
            }
        }

        /// <summary>
        /// SendSos raises this event, and it is only delivered once a subscriber has attached.
        /// </summary>
        public event SosEventArgs OnSosReceived;

        public static NavigationService Navigation { get; set; }

        private static AudioPlayer _audioPlayer;
        public static AudioPlayer SoundPlayer
        {
            get
            {
                return _audioPlayer;
            }
        }

        public static App Instance { get; private set; }

        public bool IsLoggedIn
        {
            get { return _isLoggedIn; }
            set
            {
                _isLoggedIn = value;
                RaisePropertyChanged();
            }
        }

        public App()
        {
        }

        /// <summary>
        /// Order matters here: Instance is assigned before InitializeComponent, and Navigation is
        /// read from the root page only after that page is built. Calling this again replaces
        /// Instance, the main page and Navigation, but keeps the audio player that was already
        /// resolved.
        /// </summary>
        public static App BuildApp()
        {

            Instance = new App();
            Instance.InitializeComponent();
            
            AppResources.Culture = System.Globalization.CultureInfo.CurrentUICulture;

            RootPage root = new RootPage(true);
            Instance.MainPage = root;

            Navigation = root._navigation;

            if (_audioPlayer == null) //prevent multiple invokations
            {
                _audioPlayer = DependencyService.Get<AudioPlayer>();
            }
           
            return Instance;
        }

        /// <summary>
        /// With no subscriber attached, the SOS data is only logged and then dropped.
        /// </summary>
        public void SendSos(int customerId, float latitude, float longitude, float accuracy, long timestamp)
        {
            if (OnSosReceived != null)
                this.OnSosReceived(customerId, latitude, longitude, accuracy, timestamp);
            else
                Log.Debug("OnSosReceived not yet bound!");
        }

        public static void SetMainPage()
        {
        }

        public async Task<Page> GetMainPage()
        {
            string user = AppSettings.UserName;
            string currentToken = AppSettings.Token;
            return new RootPage(true);
        }
        /// <summary>
        /// A status of "OK" stores the returned value as the new token, then checks the push token
        /// and returns true. Any other status clears a saved token. Any exception, including one
        /// from the push check after the token was saved, is logged and gives false.
        /// </summary>
        public async Task<bool> LoginWithToken(string user, string currentToken)
        {
            try
            {
                var loginResult = await Web.Login(user, null, currentToken);

                if (loginResult.status == "OK")
                {
                    AppSettings.Token = loginResult.value;

                    Log.Debug("Login succes, navigating to main screen");

                    await Web.CheckPushToken();

                    return true;
                }
                else
                {
                    if (!string.IsNullOrEmpty(AppSettings.Token))
                    {
                        //delete old token so we dont keep retrying
                        AppSettings.Token = string.Empty;
                    }

                    return false;
                }
            }
            catch (Exception)
            {
                Log.Debug("error occurred...");
            }
            return false;
        }

        /// <summary>
        /// This follows the same result handling as LoginWithToken, but sends a password and a null
        /// token instead.
        /// </summary>
        public async Task<bool> LoginWithPassword(string user, string password)
        {
            try
            {
                var loginResult = await Web.Login(user, password, null);

                if (loginResult.status == "OK")
                {
                    AppSettings.Token = loginResult.value;

                    Log.Debug("Login succes, navigating to main screen");

                    await Web.CheckPushToken();

                    return true;
                }
                else
                {
                    if (!string.IsNullOrEmpty(AppSettings.Token))
                    {
                        //delete old token so we dont keep retrying
                        AppSettings.Token = string.Empty;
                    }

                    return false;
                }
            }
            catch (Exception)
            {
                Log.Debug("error occurred...");
            }
            return false;
        }


        /// <summary>
        /// The two settings flags are cleared on start, so a value still set from an earlier run
        /// does not carry into this one.
        /// </summary>
        protected override void OnStart()
        {
            HeartBeat.Start();
            base.OnStart();
            AppSettings.IsRegistering = false;
            AppSettings.IsDownloadingChats = false;
        }


        /// <summary>
        /// Because the method is async void, the lifecycle caller does not wait for it.
        /// base.OnSleep runs only after every SendParentsWatching call has been awaited.
        /// </summary>
        protected override async void OnSleep()
        {

            if (Device.RuntimePlatform == Device.Android)
            {
                HeartBeat.Stop();

                //notifying server of app going to background
                var regs = Db.Instance.GetRegistrations();
                foreach (var reg in regs)
                {
                    // A value of 0 is sent for each registered child when the app goes to the
                    // background.
                    await Web.SendParentsWatching(0, reg.ChildId);
                }

                Log.Debug("Sleeping app...");
            }
            base.OnSleep();
        }

        protected override async void OnResume()
        {
            base.OnResume();

            if (Device.RuntimePlatform == Device.Android)
            {
                try
                {
                    if (Device.RuntimePlatform != Device.Android)
                    {
                        await CrossNotifications.Current.SetBadge(0);
                        await CrossNotifications.Current.CancelAll();
                    }
                }
                catch (Exception)
                {
                    Log.Error("Error cancelling notifications and badge");
                }

                HeartBeat.Start();

                //Check if an activity was started by a notification
                int childId = Db.Instance.GetNotificationForChild();
                if (childId != 0)
                {
                    var page = new ChatMessagesList(childId);
                    await NavigateToSample(Navigation, false, page);

                }
                else
                {
                    var rp = (RootPage)Instance.MainPage; //typecast needed to open correct shared navigationstack

                }

                // The last message id is read before the download, so GetNewChats returns only
                // messages that arrived after it.
                int oldMessageId = Db.Instance.GetLastMessageId((int)AppSettings.CustomerId);
                var newChats = await Web.DownloadNewChats();
                Device.BeginInvokeOnMainThread(() =>
                {
                    if (newChats)
                    {
                        // Each sender id is sent once. For example, new messages from customers 5,
                        // 5 and 9 send "NewChatsAvailable" twice, once with 5 and once with 9.
                        foreach (var id in Db.Instance.GetNewChats((int)AppSettings.CustomerId, oldMessageId).Select(x => (int)x.FromCustomerId).Distinct())
                            MessagingCenter.Send(new object(), "NewChatsAvailable", id);
                    }
                    
                });
            }
        }

        /// <summary>
        /// CallerMemberName fills in the calling property's name, so the IsLoggedIn setter raises
        /// the event for "IsLoggedIn".
        /// </summary>
        protected void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The cast throws if MainPage is not a RootPage or its Detail is not a NavigationPage. On
        /// a match, the side menu is closed as well.
        /// </summary>
        public static bool PageTypeIsAlreadyAtTopOfStack(Type typeofPageAppearing)
        {
            var rootpage = (RootPage)Instance.MainPage;
            if (((Xamarin.Forms.NavigationPage)rootpage.Detail).CurrentPage.GetType() == typeofPageAppearing)
            {
                rootpage.IsPresented = false;

               
                return true;
            }
            return false;
        }

        /// <summary>
        /// The stack is searched from the top down, so the nearest page of the same type is used.
        /// For example, with stack [A,B,C,D] and a page of type B: i=1 gives popstackTopIndex=2 and
        /// pagesToPop=2. The loop removes C, and PopAsync then pops D, which leaves the existing B
        /// on top while the passed page is never shown. A match already at the top gives zero pages
        /// to pop, so the code falls through to a push.
        /// </summary>
        public async Task NavigateToSample(INavigation navigation, bool modal, Page page)
        {
            var pagesToPop = 0;
            var popstackTopIndex = 0;
            for (var i = navigation.NavigationStack.Count - 1; i >= 0; i--)
            {
                var currentpage = navigation.NavigationStack[i];
                if (currentpage.GetType() == page.GetType())
                {
                    popstackTopIndex = i + 1;
                    pagesToPop = navigation.NavigationStack.Count -1- i;
                    break;
                }
            }
            if (pagesToPop > 0)
            {
                for (int i = 1; i < pagesToPop; i++)
                {
                    navigation.RemovePage(navigation.NavigationStack[popstackTopIndex]);
                }

                await navigation.PopAsync();
            }
            else if (modal)
                await navigation.PushModalAsync(new NavigationPage(page));
            else
                await navigation.PushAsync(page);
        }
    }
}
