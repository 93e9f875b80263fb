/*
 * Root master-detail page that first shows a loading detail and a placeholder menu, then builds
 * the real menu and start page and signs the user in. OnAppearing shows the walkthrough once,
 * subscribes to sample selection and SOS events, and schedules InitializeMasterDetail on the main
 * thread until the _init flag is set. Sign-in tries the saved token, then the saved password, and
 * after success registers the push token and sends the version; failing that it opens the login
 * form. The SOS handler shares the position fields and _init with InitializeMasterDetail, so an
 * alert that arrives before initialization still opens the map on the right spot. OnDisappearing
 * removes the handlers OnAppearing adds.
 */
#region

using System;
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using XLog;
using SQLite;
using Plugin.Notifications;

#endregion

namespace CalneFen {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RootPage : CustomMasterDetailPage
    {
        static readonly Logger Log = LogManager.Default.GetLogger("RootPage");
        /// <summary>
        /// Built with LaunchSampleInDetail as its callback; it is passed to MainMenu and used to
        /// push the map when an SOS arrives after initialization.
        /// </summary>
        public readonly NavigationService _navigation;
        private bool _showWelcome;
        private bool _init;

        /// <summary>
        /// Hold the last SOS received before initialization; a _customerId above zero is what tells
        /// InitializeMasterDetail to use them.
        /// </summary>
        private int _customerId;
        private float _latitude;
        private float _longitude;
        private float _accuracy;
        private long _time;

        /// <summary>
        /// Chains to the main constructor with sayWelcome false.
        /// </summary>
        public RootPage() : this(false)
        {
            

        }

        public RootPage(bool sayWelcome)
        {
            InitializeComponent();
            _showWelcome = sayWelcome;
            // Placeholder menu; InitializeMasterDetail replaces it with MainMenu.
            Master = new ContentPage { Title = "Belnotia" };

            Detail = new NavigationPage(new Loading { Title = "Belnotia" })
            {
                BarTextColor = Color.White,
                BarBackgroundColor = Color.Black
            };

            _navigation = new NavigationService(Navigation, LaunchSampleInDetail);

            Master.BackgroundColor = Color.Transparent;
            // With the swipe gesture off on iOS, the menu opens only by setting IsPresented, as
            // SampleCoordinator_SampleSelected does.
            if (Device.RuntimePlatform == "iOS")
                IsGestureEnabled = false;

        }

        public async void OnSettingsTapped(object sender, EventArgs e)
        {
            // Pushed on this page's own Navigation, not inside the detail NavigationPage.
            await Navigation.PushAsync(new Settings());
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();

            try
            {

                // Subscribed before the walkthrough check, so it is already in place when the
                // method returns early.
                SampleCoordinator.SampleSelected += SampleCoordinator_SampleSelected;
                //Show next walkthrough
                if (AppSettings.ShowWalkhrough)
                {
                    // Cleared before the push so the walkthrough is shown only once and the next
                    // appearance goes on to the code below.
                    AppSettings.ShowWalkhrough = false;
                    await Navigation.PushModalAsync(new Walkthrough(), true);
                    // The rest waits until the walkthrough closes and this page appears again.
                    return;
                }
                // Each appearance subscribes to SOS again (OnDisappearing unsubscribes). _init
                // becomes true only at the end of InitializeMasterDetail, so until then each
                // appearance schedules initialization after 500 ms on the main thread.
                App.Instance.OnSosReceived += Instance_OnSosReceived;
                if (!_init)
                {
                    //initialize master and detail
                    await Task.Delay(500).ContinueWith(t => NavigationService.BeginInvokeOnMainThreadAsync(InitializeMasterDetail));
                }
                // The exact type comparison means only a MainMenu, not a subclass of it, gets
                // refreshed.
                if (_init && Master.GetType() == typeof(MainMenu))
                {
                    //refresh the menu
                    ((MainMenu)Master).RefreshList(false);
                }
                // Login is attempted only when the app is configured and both a user name and a
                // password are saved; otherwise the login form opens.
                if (AppSettings.IsConfigured && !string.IsNullOrEmpty(AppSettings.UserName) &&
                    !string.IsNullOrEmpty(AppSettings.Password))
                {
                    // The token result is written to IsLoggedIn, so a failed token login falls
                    // through to the password attempt below.
                    if (!string.IsNullOrEmpty(AppSettings.Token))
                    {
                        //try to login with token
                        App.Instance.IsLoggedIn = await App.Instance.LoginWithToken(AppSettings.UserName, AppSettings.Token);
                    }
                    if (!App.Instance.IsLoggedIn)
                    {
                        //no token, try with password
                        if (!string.IsNullOrEmpty(AppSettings.Password))
                        {
                            App.Instance.IsLoggedIn = await App.Instance.LoginWithPassword(AppSettings.UserName,
                                AppSettings.Password);
                            //success, we got a new token
                            if (App.Instance.IsLoggedIn)
                            {
                                // After a fresh password login the push token is registered first,
                                // then the version is sent: App.AppVersion on iOS and "0.0.0" on
                                // other platforms.
                                await RegisterToken();
                                if (Device.RuntimePlatform == Device.iOS)
                                    await Web.SendVersion(App.AppVersion);
                                else
                                    await Web.SendVersion("0.0.0");
                            }
                            else
                            {
                                //show the login form
                                await Navigation.PushModalAsync(new Login(true));
                            }
                        }
                        else
                            await Navigation.PushModalAsync(new Login(true));
                    }
                    else
                    {
                        //we are logged in, send the release version
                        if (Device.RuntimePlatform == Device.iOS)
                            await Web.SendVersion(App.AppVersion);
                        else
                            await Web.SendVersion("0.0.0");
                        //and register push token
                        await RegisterToken();
                    }

                }
                else
                {
                    // While AppSettings.IsRegistering is set, the login form is not pushed over
                    // the registration flow.
                    if (!AppSettings.IsRegistering)
                        await Navigation.PushModalAsync(new Login(true));
                }
            }
            catch (Exception ex)
            {
                // Any failure in sign-in or navigation is logged by its message only, and the page
                // stays as it is.
                Log.Error("Exception in onAppearing!" + ex.Message);
            }
        }

        /// <summary>
        /// Registers only when both the customer and device ids are positive; a null result is not
        /// logged, only a status other than "OK".
        /// </summary>
        async Task RegisterToken()
        {
            //we have to register device with the push token
            if (AppSettings.CustomerId > 0 && AppSettings.DeviceId > 0)
            {
                var result = await Web.RegisterPushToken((int)AppSettings.CustomerId, AppSettings.DeviceId, AppSettings.PushToken);
                if (result != null && result.status != "OK")
                {
                    Log.Error("Error registering device for push notifications");
                }
            }
        }

        protected override bool OnBackButtonPressed()
        {
            return base.OnBackButtonPressed();
        }


        /// <summary>
        /// Without these removals each appearance would add another copy of each handler, and one
        /// SOS would be handled several times.
        /// </summary>
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            SampleCoordinator.SampleSelected -= SampleCoordinator_SampleSelected;
            App.Instance.OnSosReceived -= Instance_OnSosReceived;
        }

        /// <summary>
        /// An ActiveChild of -1 means no child has been chosen, so the first registration becomes
        /// the active one; with no registrations it stays -1 and the map has nothing to show.
        /// </summary>
        void InitializeMasterDetail()
        {
            //check if we have selected the child and if not show the first one
            if (AppSettings.ActiveChild == -1)
            {
                var firstChild = Db.Instance.GetRegistrations().FirstOrDefault();
                if (firstChild != null)
                {
                    AppSettings.ActiveChild = firstChild.ChildId;
                }
                else
                {
                    Log.Error("No active kids. Map is showing nothing!");
                }
            }
            // Guards against building the menu twice, since OnAppearing can schedule this call on
            // every appearance before it finishes.
            if (!_init)
            {

                Master = new MainMenu(_navigation);

                //check for open chat message
                var conv = Db.Instance.GetNotificationForChild();
                // A nonzero conversation id opens the chat list for that conversation instead of
                // the map.
                if (conv != 0)
                {
                    Detail = new NavigationPage(new ChatMessagesList(conv));

                }
                else
                {
                    // An SOS that arrived before this opens the map on its position; otherwise -1
                    // coordinates and a zero timestamp mean the map starts without an SOS position.
                    Detail = new NavigationPage(_customerId > 0
                        ? new MissionControl(_customerId, _latitude, _longitude, _accuracy, _time)
                        : new MissionControl(AppSettings.ActiveChild, -1f, -1f, -1f, 0L));
                }

                _init = true;
            }
        }


        /// <summary>
        /// Replaces the whole detail with a new NavigationPage, dropping its previous stack, and
        /// closes the menu.
        /// </summary>
        void LaunchSampleInDetail(Page page, bool animated)
        {
            Detail = new NavigationPage(page);
            IsPresented = false;
        }

        void SampleCoordinator_SampleSelected(object sender, SampleEventArgs e)
        {
            // Choosing a sample whose page type is RootPage opens the menu instead of navigating
            // anywhere.
            if (e.Sample.PageType == typeof(RootPage))
            {
                IsPresented = true;
            }
        }

        /// <summary>
        /// Acts only for a child that is in the local registrations; the position goes to the open
        /// map, to the stored fields, or to a newly pushed map.
        /// </summary>
        private async void Instance_OnSosReceived(int customerId, float latitude, float longitude, float accuracy, long timestamp)
        {
            //check if the corresponding child is registered
            var child = Db.Instance.GetRegistrations().FirstOrDefault(x => x.ChildId == customerId);
            if (child != null)
            {

                // Every assignment to Detail in this page is a NavigationPage, which is what makes
                // this cast hold.
                if (((NavigationPage)Detail).CurrentPage.GetType() == typeof(MissionControl))
                {

                    // UpdatePosition takes accuracy before latitude and longitude, unlike the
                    // MissionControl constructor, so the argument order differs between the two
                    // calls.
                    await ((MissionControl)((NavigationPage)Detail).CurrentPage).UpdatePosition(customerId, accuracy, latitude, longitude, timestamp);
                }
                else
                {
                    // Before initialization there is no menu or detail to navigate in, so the
                    // position is kept for InitializeMasterDetail to open the map on.
                    if (!_init)
                    {
                        _customerId = customerId;
                        _latitude = latitude;
                        _longitude = longitude;
                        _accuracy = accuracy;
                        _time = timestamp;
                    }
                    else
                    {
                        //if we are not on the mission control page open it
                        _navigation.PushAsync(new MissionControl(customerId, latitude, longitude, accuracy, timestamp));
                    }
                }

                // On Android the vibration goes through the platform's ILocalNotification service
                // and is skipped when none is registered.
                if (Device.RuntimePlatform == Device.Android)
                {
                    ILocalNotification localNoti = DependencyService.Get<ILocalNotification>();
                    if (localNoti != null)
                    {
                        localNoti.Vibrate(300);
                    }
                }
                else
                {
                    CrossNotifications.Current.Vibrate(300);
                }
                App.SoundPlayer.PlayInternal(Controls.Sounds.Siren);
                // The child's first name is inserted into the SOS description text.
                UserDialogs.Instance.Alert(string.Format(AppResources.SOSdescription, child.FirstName), AppResources.SOStitle, AppResources.Ok);
            }
            else
            {
                // An SOS for an unknown child gets no sound, vibration or alert, only this log
                // entry.
                Log.Error("SOS but received for unregistered child!");
            }
        }
    }
}
