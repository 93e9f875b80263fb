/*
 * Shows one customer's last reported position on a map and keeps a "last updated" title current.
 * Positions arrive from the constructor, the local Db's stored fix, the push-notification listener
 * or a "resetmap" message. Each one goes through UpdatePosition, which prefers a newer stored fix,
 * updates the view model and moves the map. The refresh button sends watching level 5 and starts a
 * one-second "positionupdate" heartbeat that fills a progress bar for up to sixty seconds.
 * OnAppearing adds the heartbeat subscriptions and message handlers; OnDisappearing removes them
 * and sends level 0.
 */
using System;
using System.Text;
using System.Threading.Tasks;

using Xamarin.Forms;
using UXDivers.Artina.Shared;
using XLog;
using System.Linq;
using System.Collections.ObjectModel;
using Plugin.Share;
using Plugin.Share.Abstractions;
using System.Globalization;

namespace CalneFen
{
    public partial class MissionControl : ContentPage, ILocationListener
    {
        const float PROGRESS = 0.01666f;

        /// <summary>
        /// Holds the position passed to the constructor; MMap_OnMapInitialized reads it to draw the
        /// first fix when _accuracy is positive.
        /// </summary>
        float _latitude;
        float _longitude;
        float _accuracy;
        long _timestamp;
        StringBuilder _title = new StringBuilder ();
        /// <summary>
        /// Start of the current refresh countdown; the "positionupdate" handler measures progress
        /// from it.
        /// </summary>
        DateTime _startTimeUpdate;
        TimerSubscription _lastUpdated;
        /// <summary>
        /// Created anew on each refresh click and removed from HeartBeat on timeout or when the
        /// page disappears.
        /// </summary>
        TimerSubscription _positionUpdate;
        bool _mapInitialized;
        bool _running;
		private static readonly Logger Log = LogManager.Default.GetLogger("Dashboard");

		CustomMap mMap;

        /// <summary>
        /// Yields null unless BindingContext is a MissionControlViewModel, which only the
        /// parameterised constructor assigns.
        /// </summary>
        private MissionControlViewModel ViewModel
        {
            get { return BindingContext as MissionControlViewModel; }
        }

		/// <summary>
		/// Assigns neither BindingContext nor mMap, so only the other constructor prepares the page
		/// for its lifecycle methods.
		/// </summary>
		public MissionControl()
		{
			InitializeComponent();
		}

		public MissionControl(int customerid, float latitude, float longitude, float accuracy, long timestamp)
		{
			_latitude = latitude;
			_longitude = longitude;
			_accuracy = accuracy;
			_timestamp = timestamp;
			// ActiveChild is shared app state; MMap_OnMapInitialized and UpdatePosition read and
			// rewrite it.
			AppSettings.ActiveChild = customerid;
			InitializeComponent();

			BindingContext = new MissionControlViewModel();
			ViewModel.CustomerId = customerid;

			// Looks up the map by the element name "map"; the init handler draws the first
			// position once the native map is ready.
			mMap = this.FindByName<CustomMap>("map");
			mMap.OnMapInitialized += MMap_OnMapInitialized;

			// Heartbeat subscription that publishes "updateLastUpdated" once a second for the
			// title refresh, while the page is shown (added in OnAppearing, removed in
			// OnDisappearing).
			_lastUpdated = new TimerSubscription("updateLastUpdated", 1, true, true);

			// Registered in the constructor rather than in OnAppearing, so it stays subscribed for
			// the page's lifetime.
			MessagingCenter.Subscribe<object>(this, "updateLastUpdated", (obj) =>
			{
				Device.BeginInvokeOnMainThread(() =>
				{
					var timespan = DateTime.UtcNow.Subtract(ViewModel.LastUpdated);

					// Minutes and Seconds are components of the span, not totals; below one hour
					// this gives 90 min → "1" hours, 5 min 30 s → "5" minutes, 45 s → "45"
					// seconds.
					if (timespan.TotalHours >= 1)
					{
						ViewModel.Title = string.Format(AppResources.LastupdatedHours,(int)timespan.TotalHours);
					}
					else if (timespan.Minutes > 0)
					{
						ViewModel.Title = string.Format(AppResources.LastupdatedMinutes,timespan.Minutes);
					}
					else
					{
						ViewModel.Title = string.Format(AppResources.LastupdatedSeconds,timespan.Seconds);
					}
				});
			});

			// Registers this page as the ILocationListener that receives pushed position updates.
			PushNotificationsListener.SetPositionUpdateListener(this);
		}

		/// <summary>
		/// Picks the first position in priority order. Pending SOS details are cleared and nothing
		/// is drawn; otherwise the constructor fix is used, then the stored fix for the active
		/// child. With no active child, zeros are passed, so UpdatePosition resolves a customer id
		/// and centres on home.
		/// </summary>
		async void MMap_OnMapInitialized(object sender, EventArgs e)
		{
			if (!string.IsNullOrEmpty(AppSettings.SOSDetails))
			{
				AppSettings.SOSDetails = null;
			}
			else if (_accuracy > 0)
			{
				await UpdatePosition(AppSettings.ActiveChild, _accuracy, _latitude, _longitude, _timestamp);
			}
			else
			{
				if (AppSettings.ActiveChild > 0)
				{
					var last = Db.Instance.GetLastPosition(AppSettings.ActiveChild);
					if (last != null)
					{
						await UpdatePosition(AppSettings.ActiveChild, last.Accuracy, last.Latitude, last.Longitude, last.Timestamp);
					}
				}
				else
				{
					await UpdatePosition(AppSettings.ActiveChild, 0, 0, 0, 0);
				}
			}
			_mapInitialized = true;
		}

		protected async override void OnAppearing()
        {
            base.OnAppearing();

            HeartBeat.AddTimerSubscription(_lastUpdated);
            ResetLocationTracking();
            // Removes the old markers before the stored position is drawn again.
            if (mMap.KidsWhereAbouts != null)
                mMap.KidsWhereAbouts.Clear();

            if (ViewModel.CustomerId > 0)
            {
                var last = Db.Instance.GetLastPosition(ViewModel.CustomerId);
                if (last != null)
                {
                    await UpdatePosition(ViewModel.CustomerId, last.Accuracy, last.Latitude, last.Longitude, last.Timestamp);
                }
            }

            // Android buttons report clicks through ClickrecordedAndroid, not Clicked; these handlers
            // are removed again in OnDisappearing.
            if (Device.RuntimePlatform == "Android")
            {
                refreshLocation.ClickrecordedAndroid += RefreshLocationClicked;
				refreshLocation_top.ClickrecordedAndroid += RefreshLocationClicked;
            }

            // The message carries the customer id. Only latitude and longitude come from the
            // stored home address; UpdatePosition draws a fix only when accuracy and timestamp are
            // positive, and otherwise centres on home.
            MessagingCenter.Subscribe<object, int>(this, "resetmap", (obj, customer) =>
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    try
                    {
                        Position pos = new Position();
                        Address address = Db.Instance.GetAddress();

                        if (address != null)
                        {
                            pos.Latitude = (float)address.Latitude;
                            pos.Longitude = (float)address.Longitude;
                        }

                        await ResetMap(customer, pos);
                    }
                    catch(Exception)
                    {
                        Log.Error("Reset map threw an exception");
                    }
                });
            });

            MessagingCenter.Subscribe<object>(this, "positionupdate", (obj) =>
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    double progress;
                    // Example: 30 seconds after the click, progress is 30/60 = 0.5, so the bar is
                    // half full; after more than one minute progress is forced to 1.0.
                    if (DateTime.Now.Subtract(_startTimeUpdate).TotalMinutes <= 1)
                    {
                        progress = DateTime.Now.Subtract(_startTimeUpdate).TotalSeconds / 60.0;
                        progressControl.Progress = progress;
                    }
                    else
                    {
                        // it can't be updated in the last 60 seconds, so
                        // it's basically timed-out after 60.
                        progress = 1.0;
                    }

                    // On timeout the user is alerted if the no-fix warning is showing, the refresh
                    // button is re-enabled and the countdown heartbeat stops.
                    if (progress >= 1.0)
                    {
                        // we are done, no fix in time
                        if (progress != 999)
                        {
                            if (nofix.IsVisible)
                            {
                                Acr.UserDialogs.UserDialogs.Instance.Alert(AppResources.notonline);
                            }
                        }
                        ResetLocationTracking();
                        HeartBeat.RemoveTimerSubscription(_positionUpdate);

                    }
                });
            });

            // Runs after every subscription is in place, so a slow version check doesn't delay
            // position messages.
            await CheckSoftwareUpdate(ViewModel.CustomerId);
        }

        protected async override void OnDisappearing()
        {
            base.OnDisappearing();

            _running = false;
			HeartBeat.RemoveTimerSubscription(_positionUpdate);
			HeartBeat.RemoveTimerSubscription(_lastUpdated);
			MessagingCenter.Unsubscribe<object>(this, "positionupdate");
			MessagingCenter.Unsubscribe<object, int>(this, "resetmap");
			// Sends watching level 0 only after the handlers are removed, so no further countdown
			// or reset messages reach the page.
			await SendParentWatching(0);

            if (Device.RuntimePlatform == "Android")
            {
                refreshLocation.ClickrecordedAndroid -= RefreshLocationClicked;
				refreshLocation_top.ClickrecordedAndroid -= RefreshLocationClicked;
            }

			mMap.OnMapInitialized -= MMap_OnMapInitialized;

			// The map is disposed only once the page has left its navigation stack; a page
			// pushed over this one leaves it to appear again.
			if (!Navigation.NavigationStack.Contains(this))
				mMap.Dispose();
        }

		/// <summary>
		/// Sends the watching level for the customer in the view model: 5 on refresh, 0 when
		/// leaving or switching customers.
		/// </summary>
		async Task SendParentWatching(int level)
		{
			await Web.SendParentsWatching(level, ViewModel.CustomerId);
		}

		/// <summary>
		/// Level 0 must go out before CustomerId changes, because SendParentWatching reads
		/// ViewModel.CustomerId; reversing the order would stop watching the new customer instead
		/// of the old one.
		/// </summary>
		public async Task ResetMap(int customerid, Position pos)
        {
            ResetLocationTracking();

            await SendParentWatching(0);

            AppSettings.ActiveChild = customerid;
            ViewModel.CustomerId = customerid;
            if (mMap.KidsWhereAbouts != null)
            {
                // The collection is cleared and then replaced, so the map starts the new customer
                // with an empty marker set.
                mMap.KidsWhereAbouts.Clear();
                mMap.KidsWhereAbouts = new ObservableCollection<WhereAbouts>();
            }

            refreshLocation.IsEnabled = true;
            progressControl.IsVisible = false;
            progressControl.Progress = 0;

            ViewModel.RefreshVisible = true;

            if (pos != null)
            {
                await UpdatePosition(customerid, pos.Accuracy, pos.Latitude, pos.Longitude, pos.Timestamp);
            }

            await CheckSoftwareUpdate(customerid);
        }

        /// <summary>
        /// Exceptions anywhere in the update are logged and swallowed, so a bad fix never escapes
        /// to the async void callers.
        /// </summary>
        public async Task UpdatePosition(int customerid, double accuracy, double latitude, double longitude, long timestamp)
        {
            if (mMap != null)
            {
                try
                {
					// A non-positive id means "unknown", so the id is resolved through
					// GetCustomerID, which can still return -1.
					if (customerid > 0)
					{
						ViewModel.RemoveUpdateTimerSubscription();
					}
					else
					{
						AppSettings.ActiveChild = GetCustomerID();
						ViewModel.CustomerId = GetCustomerID();
					}

                    if (accuracy > 0 && timestamp > 0)
                    {
                        // Only fixes for the displayed customer are drawn; a fix for any other id
                        // sends level 0 for that id.
                        if (customerid == ViewModel.CustomerId)
                        {
                            var last = Db.Instance.GetLastPosition(customerid);
                            // Example: an incoming timestamp of 100 with a stored one of 120 draws
                            // the stored fix; equal timestamps keep the incoming one.
                            if (last != null && last.Timestamp > timestamp)
                            {
                                Log.Info("USING LAST KNOW LOCATION OF THE APP");
                                accuracy = last.Accuracy;
                                latitude = last.Latitude;
                                longitude = last.Longitude;
                                timestamp = last.Timestamp;
                            }

                            // View-model changes are queued on the main thread because this method
                            // can be called from the push listener.
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                ViewModel.ShowNoFixWarning(false);
                                ViewModel.SetUpdatedTime(customerid, timestamp);
                            });

                            mMap.UpdatePosition(customerid, accuracy, latitude, longitude, timestamp);

                            try
                            {
                                // Uses the same hours/minutes/seconds rule as the heartbeat
                                // handler, so the title is right at once instead of after the next
                                // tick.
                                var timespan = DateTime.UtcNow.Subtract(ViewModel.LastUpdated);
                                if (timespan.TotalHours >= 1)
                                {
									ViewModel.Title = string.Format(AppResources.LastupdatedHours, (int)timespan.TotalHours);
                                }
                                else if (timespan.Minutes > 0)
                                {
									ViewModel.Title = string.Format(AppResources.LastupdatedMinutes, timespan.Minutes);
                                }
                                else
                                {
									ViewModel.Title = string.Format(AppResources.LastupdatedSeconds, timespan.Seconds);
                                }
                            }
                            catch (Exception)
                            {
                                Log.Error("Could not parse time!");
                            }
                        }
						else
						{
							Log.Error("Received position update for an orphan customer id!");
							await Web.SendParentsWatching(0, customerid);
						}
                    }
                    else
                    {
                        mMap.CenterAtHome();
                    }
                }
                catch (Exception)
                {
                    Log.Error("Position update could not be completed...");
                }
            }
        }

        /// <summary>
        /// Returns the current id if positive; otherwise it takes the first registration's ChildId,
        /// stores it in the view model, or returns -1 if none exists.
        /// </summary>
        public int GetCustomerID()
        {
            if (ViewModel.CustomerId > 0)
            {
                return ViewModel.CustomerId;
            }
            var registration = Db.Instance.GetRegistrations().FirstOrDefault();
            if (registration != null)
            {
                ViewModel.CustomerId = registration.ChildId;
                return registration.ChildId;
            }

            return -1;
        }

        public void ShowNoFixWarning(bool show)
        {
            ViewModel.ShowNoFixWarning(show);
        }

        /// <summary>
        /// Disables the button, starts the sixty-second countdown and asks for a fresh position by
        /// sending level 5.
        /// </summary>
        public async void RefreshLocationClicked(object sender, EventArgs e)
        {
            // disable button and visually show status
            refreshLocation.IsEnabled = false;
            ViewModel.RefreshVisible = false;

            _running = true;

            /* create timer to countdown */
            _startTimeUpdate = DateTime.Now;
            _positionUpdate = new TimerSubscription("positionupdate", 1, true, true);
            HeartBeat.AddTimerSubscription(_positionUpdate);

            progressControl.IsVisible = true;
            progressControl.Progress = 0.0;

            var timespan = DateTime.UtcNow.Subtract(ViewModel.LastUpdated);

            // A last update five or more minutes old, for example seven minutes, shows the no-fix
            // warning straight away, before the countdown runs out.
            if (timespan.TotalMinutes >= 5)
            {
                ViewModel.ShowNoFixWarning(true);
            }
            /* send position */
            await SendParentWatching(5);
        }

        /// <summary>
        /// Returns the refresh controls to their idle state; it is called on appearing, on reset
        /// and when the countdown times out.
        /// </summary>
        void ResetLocationTracking()
        {
            refreshLocation.IsEnabled = true;
            progressControl.IsVisible = false;
            ViewModel.RefreshVisible = true;
        }

        /// <summary>
        /// Does nothing until the app is configured; any failure, including a lookup that finds no
        /// registration for the id, is logged and swallowed.
        /// </summary>
        public async Task CheckSoftwareUpdate(int customerid)
        {
            if (AppSettings.IsConfigured)
            {
                try
                {
                    if (ViewModel != null)
					{
						ViewModel.SoftwareUpdateVisible = await ViewModel.CheckSoftwareUpdate(customerid);
					}

					// The banner text uses the child's first name, for example the registered
					// FirstName of customerid.
					labelUpdate.Text = string.Format(AppResources.UpdateAvailable, Db.Instance.GetRegistration(customerid).FirstName);
                }
                catch (Exception e)
                {
                    Log.Error("Error checking software version: " + e.Message);
                }
            }
        }

        public void OnDismissButtonTapped(object sender, EventArgs e)
        {
            ViewModel.SoftwareUpdateVisible = false;
        }

        /// <summary>
        /// Builds the localised update page address from the language code, so "de" gives the path
        /// segment "de_DE", and opens it with tinted browser bars.
        /// </summary>
        public async void OnUpdateButtonTapped(object sender, EventArgs e)
        {
            var loc = Languages.GetLanguageOrDefault(CultureInfo.CurrentUICulture.TwoLetterISOLanguageName);

            var color = new ShareColor() { A = 255, R = 0, G = 139, B = 170 };
            var options = new BrowserOptions() { SafariBarTintColor = color, ChromeToolbarColor = color };

            var uri = "https://www.childtracker.example/" + loc.ToLower() + "_" + loc.ToUpper() + "/updates?utm_campaign=App&utm_medium=InApp&utm_source=Browser&";
            await CrossShare.Current.OpenBrowser(uri, options);
        }
    }
}
