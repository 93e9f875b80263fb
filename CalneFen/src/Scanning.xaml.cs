/*
 * Lets the user supply an IMEI and an ICCID for registration, either by scanning a QR code that
 * ScanningViewModel.Parse accepts or by typing into two entry fields. A successful scan stops the
 * camera, fills and locks the values it found, and switches to the manual-entry layout. The
 * primary button runs AllowNavigation to check that both values are present, then
 * CheckRegistration asks the view model to confirm, vibrates and tells the parent Register page to
 * move on. Event handlers and the MessagingCenter subscription are attached in OnAppearing and
 * removed in OnDisappearing, and the scanmode flag records which layout is showing.
 */
using System;
using Xamarin.Forms;
using UXDivers.Artina.Grial;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using ZXing.Net.Mobile.Forms;
using ZXing.Mobile;

namespace CalneFen
{
	public partial class Scanning : ContentPage, IRegisterPage
	{
		ZXingDefaultOverlay defaultOverlay = null;
		/// <summary>
		/// Raw text of the latest scan, stored before parsing, so it is kept even when Parse
		/// rejects it.
		/// </summary>
		string result = null;
		private bool timerRunning;
		/// <summary>
		/// Set to true only after CheckRegistration succeeds.
		/// </summary>
		private bool isValid;
		public ScanningViewModel ViewModel
		{
			get;
			private set;
		}
		static readonly XLog.Logger Log = XLog.LogManager.Default.GetLogger("Scanning");
		/// <summary>
		/// True while the camera is shown and false in manual entry; it starts true, and only
		/// SwitchScanMode flips it.
		/// </summary>
		bool scanmode = true;
		public Scanning()
		{
			InitializeComponent();

			ViewModel = new ScanningViewModel();
			BindingContext = ViewModel;
	
			bgIcon.GestureRecognizers.Add(new TapGestureRecognizer
			{
				Command = new Command(SwitchScanMode),
			});
			icon.GestureRecognizers.Add(new TapGestureRecognizer
			{
				Command = new Command(SwitchScanMode),
			});
		}

        void Zxing_OnScanResult(ZXing.Result result)
		{
			this.result = result.Text;
			// Scanning and analysis stop only for accepted codes, so a rejected code leaves the
			// camera running. UI changes are queued onto the main thread.
			if (ViewModel.Parse(result.Text))
			{
				zxing.IsScanning = false;
				zxing.IsAnalyzing = false;
				Device.BeginInvokeOnMainThread(() =>
				{
					inputstack.IsVisible = true;
					// A value parsed from the code locks its field and hides its not-set warning;
					// a missing ICCID shows the SIM notice instead.
					if (!string.IsNullOrEmpty(ViewModel.Imei))
					{
						imei.IsEnabled = false;
						labelImeiNotSet.IsVisible = false;
					}
					if (!string.IsNullOrEmpty(ViewModel.Iccid))
					{
						iccid.IsEnabled = false;
						labelIccidNotSet.IsVisible = false;
					}
					else
					{
						labelSimcardNotInstalled.IsVisible = true;
					}
					// SwitchScanMode toggles, so calling it in manual mode would restart the
					// camera.
					if (scanmode)
						SwitchScanMode();
					IconLabel.Text = AppResources.ScanCompleted;
					icon.Text = Convert.ToString('\uF00C');
				});
			}
			else
				Log.Error("Scan was not a Belnotia");
		}

		/// <summary>
		/// Setting imei.Text raises this event again. For example, typing "12-" becomes "12" and
		/// shows the notice; the re-raised event has old text "12-", so the notice stays until the
		/// next edit without a hyphen.
		/// </summary>
		void Imei_TextChanged(object sender, TextChangedEventArgs e)
		{
			string text = e.NewTextValue;
			if (text.Contains("-"))
			{
				imei.Text = text.Replace("-", "");
				labelHyphensNotNeeded.IsVisible = true;
			}
			else if (e.OldTextValue != null && e.OldTextValue.LastIndexOf('-') < 0)
				labelHyphensNotNeeded.IsVisible = false;
		}

		/// <summary>
		/// Same hyphen handling as Imei_TextChanged, for the ICCID field and its own notice.
		/// </summary>
		void Iccid_TextChanged(object sender, TextChangedEventArgs e)
		{
			string text = e.NewTextValue;
			if (text.Contains("-"))
			{
				iccid.Text = text.Replace("-", "");
				labelHyphensNotNeededIccId.IsVisible = true;
			}
			else if (e.OldTextValue != null && e.OldTextValue.LastIndexOf('-') < 0)
				labelHyphensNotNeededIccId.IsVisible = false;
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();

			zxing.OnScanResult += Zxing_OnScanResult;
			// The scanner is limited to QR codes.
			zxing.Options = new MobileBarcodeScanningOptions
			{
				PossibleFormats = { ZXing.BarcodeFormat.QR_CODE},
			};

			imei.TextChanged += Imei_TextChanged;
			iccid.TextChanged += Iccid_TextChanged;

			// Forwards device details from the view model to the parent, which must be a Register
			// page.
			MessagingCenter.Subscribe<ScanningViewModel, JObject>(this, "UpdateChildDetails", (ScanningViewModel sender, JObject devicedetails) =>
			{
				(Parent as Register).UpdateCustomer(devicedetails);
			});
		}

        protected override void OnDisappearing()
		{
			base.OnDisappearing();
			zxing.OnScanResult -= Zxing_OnScanResult;
			imei.TextChanged -= Imei_TextChanged;
			iccid.TextChanged -= Iccid_TextChanged;
			MessagingCenter.Unsubscribe<ScanningViewModel, JObject>(this, "UpdateChildDetails");
		}

		async Task CheckRegistration()
		{
			// A failed check changes nothing. On success, vibration errors are only logged and do
			// not stop the move to the next step.
			if (await ViewModel.CheckRegistration())
			{
				isValid = true;
				nextStep.IsVisible = true;
				try
				{
					if (Device.RuntimePlatform == Device.Android)
					{
						ILocalNotification notification = DependencyService.Get<ILocalNotification>();
						notification?.Vibrate(300);
					}
					else
					{
						Plugin.Notifications.CrossNotifications.Current.Vibrate(300);
					}
				}
				catch (Exception)
				{
					Log.Error("Vibration not possible");
				}
				await (this.Parent as Register).GoToStep(this);
			}
		} 
		/// <summary>
		/// Manual mode widens the top panel to two rows and hides the camera. Returning to scan
		/// mode unfocuses both entries and restarts scanning and analysis.
		/// </summary>
		public void SwitchScanMode()
		{
			if (scanmode)
			{
				scanmode = false;
				Grid.SetRowSpan(toppanel, 2);
				icon.Text = Convert.ToString('\uF029');
				IconLabel.Text = AppResources.ManualEntry;

				zxing.IsVisible = false;
				inputstack.IsVisible = true;
			}
			else
			{
				imei.Unfocus();
				iccid.Unfocus();
				scanmode = true;
				icon.Text = Convert.ToString('\uF128');
				IconLabel.Text = AppResources.Scanauto;

				inputstack.IsVisible = false;
				zxing.IsVisible = true;
				zxing.IsScanning = true;
				zxing.IsAnalyzing = true;
			}
		}

		public void ToggleTorch()
		{
			if (zxing != null)
				zxing.ToggleTorch();
		}

		public void AutoFocus()
		{
			if (zxing != null)
				zxing.AutoFocus();
		}

		public void AutoFocus(int x, int y)
		{
			if (zxing != null)
				zxing.AutoFocus(x, y);
		}

		/// <summary>
		/// Animates views within the UI to indicate to the user that the QR code or barcode was successfully recognized.
		/// </summary>
		public async Task AnimateIn()
		{
			await Task.WhenAll(
				AnimateItem(zxing, 500)
			);
		}

		async Task AnimateItem(View uiElement, uint duration)
		{
			// With 500, the scale-up runs for 500 ms while the fade lasts 250 ms. The scale back
			// to 1 starts after the fade on the UI context, so it overlaps the end of the growth.
			await Task.WhenAll(
				uiElement.ScaleTo(1.5, duration, Easing.CubicIn),
				uiElement.FadeTo(1, duration / 2, Easing.CubicInOut).ContinueWith((_) => uiElement.ScaleTo(1, duration, Easing.CubicOut), TaskScheduler.FromCurrentSynchronizationContext()).Unwrap()
			);
		}

		/// <summary>
		/// Gets or sets a value indicating whether the flash is on
		/// </summary>
		/// <value><c>true</c> if is torch on; otherwise, <c>false</c>.</value>
		public bool IsTorchOn
		{
			// Reports false when there is no scanner view.
			get { return zxing != null && zxing.IsTorchOn; }
			set { if (zxing != null) zxing.IsTorchOn = value; }
		}
		/// <summary>
		/// Gets or sets whether the scanner is scanning and analyzing barcodes.
		/// </summary>
		/// <value><c>true</c> if is scanning; otherwise, <c>false</c>.</value>
		public bool IsScanning
		{
			get { return zxing != null && zxing.IsScanning; }
			set { if (zxing != null) zxing.IsScanning = value; zxing.IsAnalyzing = value; }
		}

		/// <summary>   
		/// Returns true if there is a light
		/// </summary>
		/// <value><c>true</c> if this instance has torch; otherwise, <c>false</c>.</value>
		public bool HasTorch
		{
			get { return zxing != null && zxing.HasTorch; }
		}

		void OnCloseButtonClicked(object sender, EventArgs args)
		{
			zxing.IsScanning = false;
			zxing.IsAnalyzing = false;
			((Register)this.Parent).Close();
		}

        public async Task<Boolean> AllowNavigation()
		{
			imei.Unfocus();
			iccid.Unfocus();
			Boolean proceed = true;
			// Both checks always run, so both warnings can show at once. On failure in scan mode,
			// the page switches to manual entry so the fields are visible.
			if (string.IsNullOrEmpty(ViewModel.Imei))
			{
				proceed = false;
				labelImeiNotSet.IsVisible = true;
			}
			if (string.IsNullOrEmpty(ViewModel.Iccid))
			{
				proceed = false;
				labelIccidNotSet.IsVisible = true;
			}
			if (proceed)
			{
				zxing.IsScanning = false;
				zxing.IsAnalyzing = false;
			}
			else if (scanmode)
				SwitchScanMode();
			return proceed;
		}

		async void OnPrimaryActionButtonClicked(object sender, EventArgs args)
		{
			if (await AllowNavigation())
			{
				Log.Debug("Calling next step of registration process");
				await CheckRegistration();
			}
		}
	}
}
