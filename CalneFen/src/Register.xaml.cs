/*
 * Runs a multi-step device registration wizard as a swipeable carousel of pages. The constructor
 * uses the stored parent record to decide whether this is an additional watch. On first appearance
 * the step pages are built after a short delay, and for an additional watch the parent and address
 * steps are dropped. Moving forward, by GoToStep or by swiping, needs the current step's
 * AllowNavigation to agree, and leaving the scanning step also needs the server to accept the
 * serial. SubmitRegistration and UpdateCustomer use the web service and local database, and
 * UpdateCustomer can drop the remaining steps once the device is known.
 */
using System;
using Xamarin.Forms;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Newtonsoft.Json.Linq;
using XLabs.Ioc;
using PCLStorage;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace CalneFen
{
	public partial class Register : CarouselPage
	{

		private static readonly XLog.Logger Log = XLog.LogManager.Default.GetLogger("Register");
		public RegistrationViewModel ViewModel {
			get;
			private set;
		}

		/// <summary>
		/// Last page accepted by OnCurrentPageChanged. It is the page restored when a forward move
		/// is refused, and it stays null until the first page change.
		/// </summary>
		ContentPage previousPage;

		/// <summary>
		/// Step pages are kept as fields so their view models can be handed to ViewModel and so
		/// UpdateCustomer can remove particular steps later.
		/// </summary>
		Scanning scanning;
		WifiSetup wifiSetup;
		BeaconSetup beaconSetup;
		LocationSetup locationSetup;
		SubmitRegistration submitRegistration;
		RegisterAddress addressDetails;
		PhotoChild childdetails;
		PhotoParent parentdetails;

		bool _skipProcessing;

		public Register() : this(true)
		{

		}

		bool firstInit = true;

		public Register(bool secondWatch)
		{
			InitializeComponent();
			NavigationPage.SetHasNavigationBar(this, false);

			ViewModel = new RegistrationViewModel();
			BindingContext = ViewModel;

			// A stored parent with a positive CustomerId means an account already exists, so the
			// wizard registers a second watch and skips the parent and address steps.
			var me = Db.Instance.GetParent();
			if (me != null && me.CustomerId > 0)
			{
				ViewModel.SecondWatch = true;
			}
			else
			{
				ViewModel.SecondWatch = false;
			}
		}

		void InitializeCaroussel()
		{
			using (var loading = UserDialogs.Instance.Loading(AppResources.Loading))
			{
				scanning = new Scanning();
				parentdetails = new PhotoParent();
				addressDetails = new RegisterAddress();
				childdetails = new PhotoChild();
				submitRegistration = new SubmitRegistration();
				beaconSetup = new BeaconSetup();
				locationSetup = new LocationSetup();
				wifiSetup = new WifiSetup();

				Children.Add(scanning);
				Children.Add(childdetails);
				Children.Add(parentdetails);
				Children.Add(addressDetails);
				Children.Add(submitRegistration);
				Children.Add(beaconSetup);
				Children.Add(locationSetup);
				Children.Add(wifiSetup);

				// For a second watch the carousel order becomes Scanning, PhotoChild,
				// SubmitRegistration, BeaconSetup, LocationSetup, WifiSetup, and only the scan and
				// child view models are linked.
				if (ViewModel.SecondWatch)
				{
					Children.Remove(parentdetails);
					Children.Remove(addressDetails);

					ViewModel.SetViewModels(scanning.ViewModel, childdetails.ViewModel);
				}
				else
				{
					ViewModel.SetViewModels(scanning.ViewModel, parentdetails.ViewModel, childdetails.ViewModel, addressDetails.ViewModel);
				}
			}

			intro.ShowPrimaryButton(true);
		}

		public async Task GoToStep(ContentPage currentPage)
		{
			if (currentPage != CurrentPage)
			{
				CurrentPage = currentPage;
			}

			// index ends as the position of the first child whose type matches the current page;
			// pages are matched by type, not by reference.
			int index = 0;
			var found = true;

			foreach (ContentPage item in Children)
			{
				if (CurrentPage.GetType() == item.GetType())
				{
					found = true;
					break;
				}
				index++;
			}

			if (found)
			{
				var moveToIndex = 0;
				// The last step has no successor: with six children a page at index 5 stays put,
				// while a page at index 1 advances to index 2.
				if (index < Children.Count - 1)
				{
					if (await ((IRegisterPage)CurrentPage).AllowNavigation())
					{
						moveToIndex = index + 1;

						Device.BeginInvokeOnMainThread(() =>
						{
							SelectedItem = null;
							SelectedItem = Children[moveToIndex];
						});
					}
					else
					{
						UserDialogs.Instance.Alert(AppResources.CannotContinue, AppResources.CannotContinueTitle, AppResources.Ok);
					}
				}
			}
		}

        public async Task<bool> CheckAuthenticity()
        {
            bool result = true;

			var checkresult = await Web.VerifySerial(ViewModel.mScanDetails.Imei, ViewModel.mScanDetails.Iccid);

            // Only a response that arrives with a status other than OK fails the check; a null
            // response leaves the result true.
            if (checkresult != null && checkresult.status != "OK")
            {
                result = false;
            }


            return result;
        }

		public async Task<AlertConfig> SubmitRegistration()
		{
			var result = await Web.GetOrCreateGroup(ViewModel.mScanDetails.Imei);

			// On success the group id and whether the group already existed are stored on the scan
			// details before registering into that group; any other outcome returns a failure
			// alert for the caller to show.
			if (result != null && result.status == "OK")
			{
				ViewModel.mScanDetails.GroupId = result.value.group;
				ViewModel.mScanDetails.ExistingRegistration = result.value.exist;

				return await Web.Register(result.value.group, result.value.exist);
			}
			else
			{
				return new AlertConfig()
				{
					Message = AppResources.GetorCreateGroupFailed,
					Title = AppResources.GetorCreateGroupFailedTitle,
					OkText = AppResources.Ok
				};
			}
		}


        public void GoToPreviousStep()
        {
            int index = Children.IndexOf(CurrentPage);
            int moveToIndex = 0;

            // On the first step index is 0, so nothing happens.
            if (index - 1 >= 0)
            {
                moveToIndex = index - 1;
                SelectedItem = Children[moveToIndex];
            }
        }

		public async void Close()
		{
			AppSettings.IsRegistering = false;
			// When the app is already configured only the modal is popped; otherwise popping to
			// root is tried first, with popping the modal as a fallback, and a second failure is
			// only logged.
			if (AppSettings.IsConfigured)
			{
				await Navigation.PopModalAsync();
			}
			else
			{
				try
				{
					await Navigation.PopToRootAsync();

				}
				catch (Exception e)
				{
					e.IgnoreException();

					try
					{
						await Navigation.PopModalAsync();
					}
					catch (Exception)
					{
						Log.Error("Closing crash!");
					}
				}
			}

		}

		protected override async void OnAppearing()
		{
			base.OnAppearing();

			if (firstInit)
			{
				firstInit = false;

				// Runs once: the carousel is built 500 ms after the first appearance, on the main
				// thread, inside a loading dialog.
				await Task.Delay(500).ContinueWith(t => NavigationService.BeginInvokeOnMainThreadAsync(InitializeCaroussel));
			}
		}

		protected override void OnDisappearing()
		{
			base.OnDisappearing();

			// Leaving the page by any route clears the registering flag, as Close does.
			AppSettings.IsRegistering = false;
		}

		public void UpdateCustomer(JObject devicedetails)
		{

				// A locally stored registration for the scanned IMEI replaces the child details.
				// If devicedetails is given, its ids and group overwrite those values, which are
				// then saved back together with the IMEI and ICCID.
				var child = Db.Instance.GetRegistration(ViewModel.mScanDetails.Imei);

				if (child != null)
				{
					ViewModel.mChildDetails.Child = child;
				}

				if (devicedetails != null)
				{
					ViewModel.mChildDetails.Child.ChildId = devicedetails.GetValue("CustomerId").Value<int>();
					ViewModel.mChildDetails.Child.BelnotiaId = devicedetails.GetValue("Id").Value<int>();
					ViewModel.mScanDetails.GroupId = devicedetails.GetValue("GroupId").Value<int>();

					ViewModel.mChildDetails.Child.Imei = ViewModel.mScanDetails.Imei;
					ViewModel.mChildDetails.Child.Iccid = ViewModel.mScanDetails.Iccid;

					Db.Instance.SaveRegistration(ViewModel.mChildDetails.Child);
				}

				// next step needs to be the SubMit page then, not the child photo page
				Children.Remove(childdetails);
				// Since the device is already known, the three watch setup steps are dropped along
				// with the child photo step, and SkipWatchSetup is set.
				Children.Remove(beaconSetup);
				Children.Remove(locationSetup);
				Children.Remove(wifiSetup);

				ViewModel.SkipWatchSetup = true;

		}

		protected override async void OnCurrentPageChanged()
		{
			if (previousPage != null)
			{
				// Leaving the scanning step first requires CheckAuthenticity; on failure an alert
				// is shown and the scanning page is restored.
				if (previousPage.GetType() == typeof(Scanning) && CurrentPage.GetType() != typeof(Scanning))
				{
					var validate = await CheckAuthenticity();

					if (!validate)
					{
						UserDialogs.Instance.Alert(AppResources.NotGenuineCorrect, AppResources.NotGenuineTitle, "OK");
						CurrentPage = previousPage;
						return;
					}
				}

				var valid = await ((IRegisterPage)previousPage).AllowNavigation();
				// Backward moves pass even when refused: with the previous page at index 2, a
				// false AllowNavigation reverts a move to index 3 but not one to index 1.
				if (!valid && Children.IndexOf(CurrentPage) >= Children.IndexOf(previousPage))
				{
					CurrentPage = previousPage;
				}
				else if (CurrentPage != null)
				{
					try
					{
						var currentRegisterPage = (IRegisterPage)CurrentPage;

						if (currentRegisterPage != null)
						{
							await currentRegisterPage.AnimateIn();
						}

						// Only an accepted page becomes previousPage, so later checks ask the step
						// the user actually left.
						previousPage = CurrentPage;
					} // dont remove this catch, otherwise it crashes on (weird reason) InvalidCastException when coming back when done.
					catch (InvalidCastException e)
					{
						e.IgnoreException();

						Log.Error("Invalid cast! Ignore");
					}
				}
			}
			else
			{
				// The first page change has nothing to validate and only records the page.
				previousPage = CurrentPage;
			}

			base.OnCurrentPageChanged();
		}

	}
}
