/*
 * Shows a list of the user's registered children, built from database registrations, and reacts to
 * app-wide MessagingCenter messages: "RefreshList" rebuilds the list, "NewChatsAvailable" offers
 * to open a child's chats, and "UpdateBattery" and "UpdateChats" are run by HeartBeat timer
 * subscriptions. The constructor sets up the view model before InitializeComponent and then
 * registers these handlers. OnAppearing and OnDisappearing add and remove the chat timer and its
 * handler, so chats are polled only while the page is visible. Battery levels arrive through the
 * IBatteryLevelListener callback, and data credits are checked once, on the first appearance.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

using Newtonsoft.Json.Linq;
using Xamarin.Forms;

namespace CalneFen
{
	public partial class MainMenu :
		ContentPage, IBatteryLevelListener
	{
        readonly INavigation _navigation;
        private bool isLoading;
        /// <summary>
        /// Set on the first OnAppearing so that CheckDataCredits runs at most once for each page
        /// instance.
        /// </summary>
        private bool checkedonce = false;

        static readonly XLog.Logger Log = XLog.LogManager.Default.GetLogger ("MainMenu");


        public const string SETUP = "SETUP";

		public const string GEOFENCE = "GEOFENCE";
	
	    /// <summary>
	    /// Kept as a field so that OnAppearing and OnDisappearing remove and re-add this same
	    /// subscription object.
	    /// </summary>
	    private TimerSubscription chatRefreshTimer;
	    /// <summary>
	    /// Holds the "UpdateChats" handler, assigned inside the constructor's Subscribe call, so
	    /// that OnAppearing can subscribe the same delegate again after OnDisappearing unsubscribed
	    /// it.
	    /// </summary>
	    private Action<object> updateChats;

        /// <summary>
        /// The "as" cast gives null when the binding context is some other type, not only when it
        /// is unset.
        /// </summary>
        SamplesViewModel ViewModel {
            get
            {
                if (BindingContext != null)
                    return BindingContext as SamplesViewModel;
                return null;
            }
        }

        public MainMenu (INavigation navigation)
		{
            // The view model and its items are created before InitializeComponent, and RefreshList
            // gets false so it does not look up the "list" ListView before the XAML has created
            // it.
            BindingContext = new SamplesViewModel (navigation);
            RefreshList(false);
            InitializeComponent();
            _navigation = navigation;

            string cId = null;
            if (Db.Instance.GetParent() != null)
                cId = Db.Instance.GetParent().CustomerId.ToString();
            // With a parent whose customer id is 42, the text is "42 - " followed by
            // App.AppVersion; with no parent it is just the version.
            versioninfo.Text = (cId == null ? "" : cId + " - ") + App.AppVersion;

            //Listens for when a child is added from "My Children" view
            MessagingCenter.Subscribe<object>(this, "RefreshList", (sender) =>
            {
                RefreshList(true);
            });

            MessagingCenter.Subscribe<object, int>(this, "NewChatsAvailable", (sender, id) =>
            {
                // SingleOrDefault throws if two list items share this customer id, while the chat
                // handler below uses FirstOrDefault.
                var item = ViewModel.ListItems.Where(x => x.CustomerId == id).SingleOrDefault();
                if (item != null)
                {
                    // No need to notify if on Chats page for this child
                    bool notify = false;
                    // The casts require the app's MainPage to be a RootPage whose Detail is a
                    // NavigationPage; any other shape throws an InvalidCastException here.
                    var page =
                        ((NavigationPage)((RootPage)(App.Instance.MainPage)).Detail).CurrentPage;
                    // The exact type comparison means a subclass of ChatMessagesList counts as
                    // some other page, so the dialog is shown.
                    if (page.GetType() == typeof(ChatMessagesList))
                    {
                        if (((ChatMessagesList)page).CustomerId != id)
                            notify = true;
                    }
                    else
                    {
                        notify = true;
                    }

                    if (notify)
                    {
                        // The dialog is posted to the UI thread, whatever thread sent the message.
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            var conf = new Acr.UserDialogs.ConfirmConfig
                            {
                                Message = string.Format(AppResources.NewChatdescription, item.Name),
                                OkText = AppResources.View,
                                CancelText = AppResources.Later,
                                OnAction = async (bool confirmed) =>
                                {
                                    if (confirmed)
                                    {
                                        // Go ahead and open Messages available for the child that has new possibly messages available
                                        ChatMessagesList msgs = new ChatMessagesList(id);
                                        await App.Instance.NavigateToSample(App.Navigation, false, msgs);
                                    }
                                    else
                                    {
                                        // Have to change the source so that that New (bell) icon shows
                                        item.HasNewChats = true;
                                        // Setting ItemsSource to null and back makes the ListView
                                        // bind every row again, so the changed HasNewChats value
                                        // shows up.
                                        list.ItemsSource = null;
                                        list.ItemsSource = ViewModel.ListItems;
                                    }
                                }
                            };
                            Acr.UserDialogs.UserDialogs.Instance.Confirm(conf);
                        });
                    }

                    // The vibration, sound and "LoadNewChats" message below happen whenever the
                    // child is in the list, even when no dialog was shown.
                    if (Device.RuntimePlatform == "Android")
                    {
                        var locnotif = DependencyService.Get<ILocalNotification>();
                        if (locnotif != null)
                            locnotif.Vibrate(300);
                    }
                    else // WINDOWS
                    {
                        var notifications = Plugin.Notifications.CrossNotifications.Current;
                        notifications.Vibrate (300);
                    }
                    App.SoundPlayer.PlayInternal(Controls.Sounds.NewMessage);
                    MessagingCenter.Send<Object, int>(new Object(), "LoadNewChats", id);
                }
            });

            // The interval is 15 * 60 = 900, in the same unit as the 120 used for chat polling.
            HeartBeat.AddTimerSubscription(new TimerSubscription("UpdateBattery", 15 * 60, true, false));
            //Listens for when a UpdateBattery is issued
            MessagingCenter.Subscribe<object>(this, "UpdateBattery", async (ignore) =>
            {
                await Web.SendBatteryMonitoring(5);
                // Clears the subscription's busy flag after the battery upload finishes, so the
                // timer can fire this message again.
                HeartBeat.GetTimerSubscriptionByName("UpdateBattery").IsBusy = false;
            });

            chatRefreshTimer = new TimerSubscription("UpdateChats", 120);
            HeartBeat.AddTimerSubscription(chatRefreshTimer);
            //Listens for when a UpdateChats
            MessagingCenter.Subscribe<object>(this, "UpdateChats", updateChats = async (ignore) =>
            {
                // The page's IsBusy flag stops a second download from starting while one is still
                // in progress; it is cleared in the finally block on the UI thread.
                if (IsBusy)
                    return;
                IsBusy = true;

                // The last message id is read before the download so that it can be passed to
                // GetNewChats as the boundary between old messages and those just downloaded.
                int oldMessageId = Db.Instance.GetLastMessageId((int)AppSettings.CustomerId);
                var newChats = await Web.DownloadNewChats();
                Device.BeginInvokeOnMainThread(() =>
                {
                    try
                    {

                        if (newChats)
                        {
                            // Unlike the handler above, this path casts the page's own Parent, so
                            // this page must sit directly inside a RootPage.
                            var page =
                                ((NavigationPage)((RootPage)(Parent)).Detail).CurrentPage;
                            if (page.GetType() == typeof(ChatMessagesList))
                            {
                                // If a chat page is open, this re-sends "NewChatsAvailable" with
                                // that page's own customer id; since the ids then match, the
                                // handler above skips the dialog but still vibrates, plays the
                                // sound and sends "LoadNewChats".
                                MessagingCenter.Send<Object, int>(new Object(), "NewChatsAvailable", (int)((ChatMessagesList)page).CustomerId);
                            }

                            // Each new chat flags its sender's list item; a sender not in the list
                            // is skipped.
                            foreach (var chat in Db.Instance.GetNewChats((int)AppSettings.CustomerId, oldMessageId))
                            {
                                var item = ViewModel.ListItems.FirstOrDefault(x => x.CustomerId == chat.FromCustomerId);
                                if (item != null)
                                {
                                    item.HasNewChats = true;
                                }
                            }

                            list.ItemsSource = null;
                            list.ItemsSource = ViewModel.ListItems;

                            if (Device.RuntimePlatform == "Android")
                            {
                                var locnotif = DependencyService.Get<ILocalNotification>();
                                if (locnotif != null)
                                    locnotif.Vibrate(300);
                            }
                            else // WINDOWS
                            {
                                var notifications = Plugin.Notifications.CrossNotifications.Current;
                                notifications.Vibrate(300);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Error("Error occurred when processing downloaded chats: " + ex.Message);
                    }
                    finally
                    {
                        IsBusy = false;
                        // Frees the chat timer subscription whether the processing succeeded or
                        // threw.
                        HeartBeat.ResetBusyTimerSubscription(chatRefreshTimer);
                    }
                });
            });

            // Registers this page so that BatteryLevel receives battery updates from push
            // notifications.
            PushNotificationsListener.SetBatteryLevelListener(this);
        }

        public void RefreshList(bool resize)
        {
            // A new collection replaces ListItems as a whole, so earlier Battery, HasNewChats and
            // IsOutOfCredits values are dropped.
            var newListItems = new ObservableCollection<MissionControlListItem>();

            foreach (var registration in Db.Instance.GetRegistrations())
            {
                // Rows with a ChildId of zero or less, or no first name, are skipped.
                if (registration.ChildId > 0 && registration.FirstName != null) //May have rubbish in db
                {
                    newListItems.Add(new MissionControlListItem()
                    {
                        Name = registration.FirstName,
                        Image = registration.Avatar,
                        CustomerId = registration.ChildId,
                        Aspect = Aspect.AspectFit,
                        Padding = new Thickness(10, 0, 10, 0),
                        Battery = 999, //Unknown until we ask the phone server when we show this page
                        IsOwnChild = true,
                        Position = Position.Parse(registration.LastLocation),
                        HasNewChats = false,
                    });
                }
            }
            ViewModel.ListItems = newListItems;

            // Resize the list to make it more aesthetically pleasing
            if(resize)
            { 
                try
                {                
                    // Each row is given 91 units of height, up to 182: one child gives 91, and
                    // three or more give 182, so at most two rows show without scrolling.
                    this.FindByName<ListView>("list").HeightRequest = Math.Min(ViewModel.ListItems.Count * 91, 182);
                }
                catch (Exception ex)
                {
                    // Any exception from the lookup or resize is logged, and the list keeps its
                    // current size.
                    Log.Error("Could not resize list");
                }
            }
        }
	
        protected override async void OnAppearing()
		{
            base.OnAppearing();

            // Resize the list to make it more aesthetically pleasing
            this.FindByName<ListView>("list").HeightRequest = Math.Min(ViewModel.ListItems.Count * 91, 182);

            // Chat polling stopped in OnDisappearing starts again (taken off first, so it is never
            // there twice).
            HeartBeat.RemoveTimerSubscription(chatRefreshTimer);
            // The timer is removed before it is added, so the subscription is never registered
            // twice; the handler is unsubscribed and subscribed again for the same reason.
            HeartBeat.AddTimerSubscription(chatRefreshTimer);
            MessagingCenter.Unsubscribe<object>(this, "UpdateChats");
            MessagingCenter.Subscribe(this, "UpdateChats", updateChats);

            // Battery monitoring is sent on each appearance, in addition to the 900 timer.
            await Web.SendBatteryMonitoring(5);
            int oldMessageId = Db.Instance.GetLastMessageId((int)AppSettings.CustomerId);
            var newChats = await Web.DownloadNewChats();
            Device.BeginInvokeOnMainThread(() =>
            {
                if (newChats)
                {
                    // Distinct gives one "NewChatsAvailable" message for each sender, so a child
                    // with several new messages gets one dialog.
                    foreach (var id in Db.Instance.GetNewChats((int)AppSettings.CustomerId, oldMessageId).Select(x => (int)x.FromCustomerId).Distinct())
                        MessagingCenter.Send<Object, int>(new Object(), "NewChatsAvailable", id);
                }
            });

            // Check for data credits
            if (checkedonce == false) {
                // The flag is set before the await, so another OnAppearing during the check does
                // not start a second check.
                checkedonce = true;
                await CheckDataCredits();
            }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Chat polling by timer stops while the page is hidden; OnAppearing starts it again.
            HeartBeat.RemoveTimerSubscription(chatRefreshTimer);
            MessagingCenter.Unsubscribe<Object>(this, "UpdateChats");
        }

        private async Task CheckDataCredits() {
            try {
            // Children are checked one at a time, and the next request starts only after the
            // previous one finishes.
            foreach (var item in ViewModel.ListItems) {
                    Web.ResultJsonJson creditData = await Web.GetDataUsageDetails(item.CustomerId);
                    if (creditData != null) {
                        if (creditData.status == "OK") {
                            foreach (var device in creditData.value.SelectToken("devices").Values<JObject>()) {
                                // Only a balance of exactly zero counts; each device with a zero
                                // balance triggers its own vibration and alert, so one child can
                                // produce several alerts.
                                if (device.GetValue("ActualBalance").Value<double>() == 0.0d) {
                                    item.IsOutOfCredits = true;
                                    if (Device.RuntimePlatform == "Android") {
                                        var locnotif = DependencyService.Get<ILocalNotification>();
                                        if (locnotif != null)
                                            locnotif.Vibrate(300);
                                    }
                                    else // WINDOWS
                                    {
                                        var notifications = Plugin.Notifications.CrossNotifications.Current;
                                        notifications.Vibrate(300);
                                    }
                                
                                    Acr.UserDialogs.UserDialogs.Instance.Alert(string.Format(AppResources.Recharge ,item.Name));
                                }
                            }
                        }
                    }
            }
            }
            catch(Exception ex) {
                // An exception from any child ends the loop, so the remaining children are not
                // checked.
                Log.Error("Could ");
            }
        }

        public async void OnItemSelected (object sender, SelectedItemChangedEventArgs e)
		{
			// The list is disabled during navigation so that a second tap cannot start another
			// navigation; the finally block enables it again.
			sampleListView.IsEnabled = false;
			try {
				var sample = sampleListView.SelectedItem as Sample;
				if (sample != null) {
					// Block selecting the page that holds the RootPage
					if (sample.PageType == typeof(RootPage)) {
						await DisplayAlert ("Hey", string.Format (
							"You are already here, on sample {0}.", sample.Name), "OK");
					} else {
						// Hide menupage and call sample's factory.
						await sample.NavigateToSample (_navigation);
					}

                    // Clearing the selection lets the same item be chosen again; the selection
                    // change this causes enters the handler again with a null item, which does
                    // nothing.
                    sampleListView.SelectedItem = null;
				}
			} catch (Exception ex) {
                Log.Error("Error when selecting menu item");
			} finally {
                sampleListView.IsEnabled = true;
			}
		}

		async void OnCloseButtonClicked (object sender, EventArgs args)
		{
			// Pops this page from the page's own navigation stack, not from the INavigation passed
			// to the constructor.
			await Navigation.PopAsync ();
		}

        // Sets battery level for a user's phone / watch
        public Task BatteryLevel(int customerid, int level, bool charging)
        {
            // Only the first list item with a matching customer id is updated.
            if (ViewModel.ListItems != null) {
                foreach (var item in ViewModel.ListItems) {
                    if (item.CustomerId == customerid) {
                        // Charging is stored as a negative value, so level 80 while charging
                        // becomes -80, while 999 still means unknown.
                        if (charging) {
                            // We don't really need the battery level since we now show a charging graphic
                            item.Battery = -level;
                        } else {
                            item.Battery = level;
                        }
                        break;
                    }
                }
            }
            return null;
        }

        public async void OnVersionInfoButtonTapped(object sender, EventArgs e)
        {
            // Opens the log output view modally when the version text is tapped.
            await Navigation.PushModalAsync(new LogOutputView());
        }
	}
}
