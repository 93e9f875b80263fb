/*
 * Shows one customer's SIM credit and lets the user pay for a top-up. The constructor reads the
 * customer id, name and ICCID, and fills the currency picker. Each time the page appears,
 * RefreshData loads the device balance from the web service and works out VAT from the stored
 * address. The payment button charges totalAmount, and changing the picker converts the balance
 * and the total into the chosen currency. The fields balance and totalAmount are written by
 * RefreshData and read by the other handlers, so until a refresh finishes they keep their initial
 * values.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;
using Plugin.Share;
using Plugin.Share.Abstractions;
using Xamarin.Forms;
using Acr.UserDialogs;
using Newtonsoft.Json.Linq;

namespace CalneFen
{
    public partial class Simcard : ContentPage
    {
        /// <summary>
        /// Customer id, which RefreshData also matches against each device's Id.
        /// </summary>
        private int _childId;
        public int CustomerId => _childId;

        /// <summary>
        /// Balance in display units, set only when RefreshData finds the matching device; until
        /// then it is 0, so a conversion shows 0.
        /// </summary>
        private double balance;
        /// <summary>
        /// Net price; totalAmount starts equal to it, so a payment made without a VAT match charges
        /// 20.
        /// </summary>
        private double amount = 20;
        private double taxAmount;
        private double totalAmount = 20;
        private static readonly XLog.Logger Log = XLog.LogManager.Default.GetLogger("Scan");

        private string _firstname;
        /// <summary>
        /// ICCID from the local registration, passed to InitiatePayment.
        /// </summary>
        private string _iccid;

        public Simcard(MissionControlListItem details)
        {
            InitializeComponent();
            _childId = details.CustomerId;
            _firstname = details.Name;
            _iccid = Db.Instance.GetRegistration(details.CustomerId).Iccid;

            // Index 0 holds a prompt, so picker index i maps to CurrencyAbbrevations.Items[i - 1].
            pickerTo.Items.Add(AppResources.SelectCurrency);
            pickerTo.SelectedIndex = 0;
            foreach (var currency in CurrencyAbbrevations.Items)
            {
                pickerTo.Items.Add(currency.Name);
            }
            // Every selection change runs the conversion; selecting the prompt at index 0 does
            // nothing there.
            this.pickerTo.SelectedIndexChanged += async (sender, e) =>
                await OnConvertButtonClicked(null, null);
            PrimaryActionButton.Text = string.Format(AppResources.AddBucks, 60000.ToString("N0"));
        }

        public async Task AnimateIn()
        {
            await Task.WhenAll(
                AnimateItem(DescriptionLabel, 700)
            );
        }

        /// <summary>
        /// The element scales to 1.5 over the full duration while fading in over half of it, then
        /// scales back to 1. Unwrap makes WhenAll wait for that second scale, so 700 ms finishes
        /// after about 350 + 700 = 1050 ms.
        /// </summary>
        private async Task AnimateItem(View uiElement, uint duration)
        {
            await Task.WhenAll(
                uiElement.ScaleTo(1.5, duration, Easing.CubicIn),
                 // scale to large
                 uiElement.FadeTo(1, duration / 2, Easing.CubicInOut).ContinueWith(_ =>
                     // return to normal
                     uiElement.ScaleTo(1, duration, Easing.CubicOut),
                     TaskScheduler.FromCurrentSynchronizationContext()).Unwrap()
            );
        }

        /// <summary>
        /// Refreshing on every appearance updates the balance after the user comes back from the
        /// payment browser.
        /// </summary>
        protected override async void OnAppearing()
        {
            base.OnAppearing();
            await RefreshData();
        }

        async void OnPrimaryActionButtonClicked(object sender, EventArgs args)
        {
            var result = await UserDialogs.Instance.ConfirmAsync(AppResources.AcknowledgePayment,
                AppResources.AcknowledgePaymentTitle, AppResources.Yes, AppResources.No);

            if (result)
            {
                // The loading dialog stays up until the using block ends, which covers both the
                // payment call and the browser launch.
                using (UserDialogs.Instance.Loading(AppResources.WaitingForPayment))
                {
                    var paymentResult = await Web.InitiatePayment(_iccid, totalAmount, _firstname);
                    // A null or non-OK response shows PaymentError. An OK response with an empty
                    // url shows nothing.
                    if (paymentResult != null && paymentResult.status == "OK")
                    {
                        var url = paymentResult.value.Value<string>("url");
                        var paymentReference = paymentResult.value.Value<string>("tranid");
                        if (!string.IsNullOrEmpty(url))
                        {
                            // When the url is the literal "NFirst", no browser opens; the page
                            // alerts and reloads the balance.
                            if (url == "NFirst")
                            {
                                UserDialogs.Instance.Alert(AppResources.ProcessingPayment);
                                await RefreshData();
                            }
                            else
                            {
                                // Tints the browser toolbars with the theme colour at full
                                // opacity.
                                ShareColor primaryColorStruct = new ShareColor
                                {
                                    A = 255,
                                    R = (int)ExportedColors.RobotRebel.R,
                                    G = (int)ExportedColors.RobotRebel.G,
                                    B = (int)ExportedColors.RobotRebel.B,
                                };
                                var browserOptions = new BrowserOptions
                                {
                                    SafariBarTintColor = primaryColorStruct,
                                    ChromeToolbarColor = primaryColorStruct
                                };

                                await CrossShare.Current.OpenBrowser(url, browserOptions);
                            }
                        }
                    }
                    else
                    {
                        UserDialogs.Instance.Alert(AppResources.PaymentError);
                    }
                }
            }
            else
            {
                UserDialogs.Instance.Alert(AppResources.PaymentCancelled);
            }
        }

        private async Task RefreshData()
        { 
                // Only an OK response updates the balance, spinner and button state; the VAT block
                // below runs either way.
                var result = await Web.GetDataUsageDetails(_childId);
                if (result != null && result.status == "OK")
                {
                    JArray array = result.value.Value<JArray>("devices");
                    bool found = false;
                    if (array != null)
                    {
                        Log.Debug("Devices found");
                        foreach (var device in array)
                        {

                            // Stops at the first device whose Id equals the customer id.
                            if (device.Value<int>("Id") == _childId)
                            {
                                found = true;
                                // The device balance is scaled by 3000 before display; currency
                                // conversion divides it back to euros.
                                balance = device.Value<double>("ActualBalance") * 3000;
                                Balance.Text = balance.ToString("N0", CultureInfo.CurrentUICulture);
                                break;
                            }
                        }
                    }
                    // The spinner is hidden only inside the OK branch, whether or not a device was
                    // found.
                    spinner.IsRunning = false;
                    spinner.IsVisible = false;
                    if (found)
                    {
                        Credits.IsVisible = true;
                    }
                    else
                    {
                        // With no matching device, payment is disabled, and dismissing the alert
                        // replaces the balance with an unknown-SIM message on the main thread.
                        this.PrimaryActionButton.IsEnabled = false;
                        var alertConfig = new AlertConfig
                        {
                            Message = AppResources.InvalidSim,
                            OnAction = () =>
                            {
                                Device.BeginInvokeOnMainThread(() =>
                                {
                                    Balance.Text = AppResources.UnknownSim;
                                    Balance.TextColor = ExportedColors.FruitySuperstar;
                                    Balance.FontSize = 32;
                                    taxes.IsVisible = false; 
                                });
                            }

                        };
                        UserDialogs.Instance.Alert(alertConfig);
                    }
                }

                // VAT depends only on the stored address, not on the web result.
                var address = Db.Instance.GetAddress();
                if (address != null)
                {
                    string iso = address.IsoCode;
                    if (iso != null)
                    {
                        var vat = VatAbbreviations.FromCountryCode(iso);
                        if (vat != null)
                        {
                            // Tax is rounded to two decimals before adding; a tax of 4.20 on the
                            // amount of 20 gives a totalAmount of 24.20.
                            taxAmount = Math.Round(vat.Percentage / 100 * amount, 2);
                            totalAmount = amount + taxAmount;
                        }
                        // Without a VAT match, the text shows the current totalAmount and 0
                        // percent.
                        taxes.Text = String.Format(AppResources.AmountDue, totalAmount.ToString("N2"),
                            (vat?.Percentage ?? 0).ToString("N0"));
                    }
                }

        }

        async Task OnConvertButtonClicked(object sender, EventArgs args)
        {
            // Index 0 is the prompt, so no rate is fetched for it.
            if (this.pickerTo.SelectedIndex > 0)
            {
                ExchangeWebService exchange = new ExchangeWebService();
                CurrencyAbbreviationItem destCurrency =
                    CurrencyAbbrevations.Items[pickerTo.SelectedIndex - 1];
                CurrencyAbbreviationItem baseCurrency = new CurrencyAbbreviationItem()
                {Abbreviation = "EUR", Name = "Euro"};
                // The rate converts one euro into the destination currency.
                var rate = await exchange.GetSingleRate("EUR", destCurrency.Abbreviation);

                // The displayed credit is the euro balance ×3000, so it is divided back to euros.
                double euros = balance / 3000;
                // For example, a balance of 60000 gives 20.00 euros, and at a rate of 1.1 that is
                // 22.00.
                double value = euros * rate;
                // Shows the balance and the amount due, each rounded to two decimals in the chosen
                // currency.
                UserDialogs.Instance.Alert(
                    $"{euros:N2} {baseCurrency.Abbreviation} is {Math.Round(value, 2):N2} {destCurrency.Abbreviation}" +
                    $"\n{ totalAmount:N2}  { baseCurrency.Abbreviation} is {Math.Round(totalAmount*rate, 2):N2} {destCurrency.Abbreviation}");
            }
        }
    }
}
