/*
 * Drives the address step of a registration flow: it fills a country picker, binds a view model,
 * and switches from a search panel to an address panel once an address is known. A stored address
 * loaded from Db at construction, or a "CountryUpdated" message from the view model, selects the
 * matching country and reveals the address and next-step controls. The find button asks the view
 * model for a location only when the search text is not blank. AllowNavigation flags each missing
 * field and saves the address only when every field is present.
 */
namespace CalneFen
{
    using System;
    using System.Threading.Tasks;
    using Xamarin.Forms;


    public partial class RegisterAddress : ContentPage, IRegisterPage
    {
        public RegisterAddressViewModel ViewModel { get; private set; }


        public RegisterAddress()
        {
            this.InitializeComponent();

            this.ViewModel = new RegisterAddressViewModel();
            this.BindingContext = this.ViewModel;

            // Items are added in Countries.All order, so the picker's SelectedIndex has to match
            // the indexes that Countries.GetIsoValueOf and Countries.GetIndexOf use.
            foreach (var country in Countries.All)
            {
                this.countries.Items.Add(country.Description);
            }

            // This also fires when SelectedIndex is set in code, as in the message handler and the
            // restore block, writing the same iso code back to the address and the country name to
            // the view model.
            this.countries.SelectedIndexChanged += (s, e) => {
                this.ViewModel.RegisteredAddress.IsoCode = Countries.GetIsoValueOf(this.countries.SelectedIndex);
                this.ViewModel.Country = this.countries.Items[this.countries.SelectedIndex];
            };

            // The handler ignores the message argument and reads the iso code from this page's own
            // view model.
            MessagingCenter.Subscribe<RegisterAddressViewModel>(this, "CountryUpdated", _ => {
                this.countries.SelectedIndex = Countries.GetIndexOf(this.ViewModel.RegisteredAddress.IsoCode);
                this.addressPanel.IsVisible = true;
                this.searchPanel.IsVisible = false;
                this.nextStep.IsVisible = true;
            });

            this.FindButton.Clicked += this.OnFindAddressButtonClicked;

            var address = Db.Instance.GetAddress();
            // A stored address is restored only when it has a country, and its Latitude and
            // Longitude are cast to double to place a draggable home pin.
            if (null != address && address.Country != null)
            {
                this.ViewModel.RegisteredAddress = address;
                this.ViewModel.MarkerHome = new WhereAbouts
                {
                    Location = new Position((double)this.ViewModel.RegisteredAddress.Latitude,
                            (double)this.ViewModel.RegisteredAddress.Longitude),
                    Title = AppResources.Home,
                    Snippet = AppResources.PinMove,
                    ShowSnippet = true,
                    Draggable = true,
                    Icon = new Image { Source = "homeicon" }
                };

                this.countries.SelectedIndex = Countries.GetIndexOf(this.ViewModel.RegisteredAddress.IsoCode);
                this.addressPanel.IsVisible = true;
                this.searchPanel.IsVisible = false;
                this.nextStep.IsVisible = true;
            }
        }

        void OnCloseButtonClicked(object sender, EventArgs args)
        {
            ((Register)this.Parent).Close();
        }

        private void OnFindAddressButtonClicked(object sender, EventArgs args)
        {
            // The trimmed check rejects whitespace-only input, such as "   ", which passes
            // IsNullOrEmpty but trims to an empty string.
            if (!String.IsNullOrEmpty(this.searchAddress.Text) && !String.IsNullOrEmpty(this.searchAddress.Text.Trim()))
            {
                this.ViewModel.GetLocation(true);
                return;
            }

            // A blank search box turns on both the city and the address warnings.
            this.searchCityNotSet.IsVisible = true;
            this.searchAddressNotSet.IsVisible = true;
        }

        private async void OnPrimaryActionButtonClicked(object sender, EventArgs args)
        {
            await (this.Parent as Register).GoToStep(this);
        }


        async public Task AnimateIn()
        {
            await Task.WhenAll(new[] {this.AnimateItem(searchPanel, 500)});
        }

        private async Task AnimateItem(View uiElement, uint duration)
        {
            // With a duration of 500, the element grows to 1.5 over 500 ms while fading in over
            // 250 ms. Once the fade ends, it shrinks back to 1 over 500 ms, so the grow and shrink
            // overlap. The continuation runs on the UI synchronization context.
            await Task.WhenAll(new Task[] {
                uiElement.ScaleTo(1.5, duration, Easing.CubicIn),
                uiElement.FadeTo(1, duration/2, Easing.CubicInOut).ContinueWith(_ => uiElement.ScaleTo(1, duration, Easing.CubicOut), TaskScheduler.FromCurrentSynchronizationContext()).Unwrap()
            });
        }



        /// <summary>
        /// Every field is checked, with no early return, so all missing-field warnings show at once
        /// and warnings for fields that are now filled are hidden. The method never awaits, so it
        /// completes synchronously.
        /// </summary>
        public async Task<bool> AllowNavigation()
        {
            bool canNavigateNext = true;

            if (String.IsNullOrEmpty(this.ViewModel.RegisteredAddress.Thoroughfare))
            {
                this.streetNotSet.IsVisible = true;
                canNavigateNext = false;
            }
            else
            {
                this.streetNotSet.IsVisible = false;
            }

            if (String.IsNullOrEmpty(this.ViewModel.RegisteredAddress.SubThoroughfare))
            {
                this.numberNotSet.IsVisible = true;
                canNavigateNext = false;
            }
            else
            {
                this.numberNotSet.IsVisible = false;
            }

            if (String.IsNullOrEmpty(this.ViewModel.RegisteredAddress.Locality))
            {
                this.cityNotSet.IsVisible = true;
                canNavigateNext = false;
            }
            else
            {
                this.cityNotSet.IsVisible = false;
            }

            if (String.IsNullOrEmpty(this.ViewModel.RegisteredAddress.PostalCode))
            {
                this.postalCodeNotSet.IsVisible = true;
                canNavigateNext = false;
            }
            else
            {
                this.postalCodeNotSet.IsVisible = false;
            }

            if (String.IsNullOrEmpty(this.ViewModel.RegisteredAddress.IsoCode))
            {
                this.countryNotSet.IsVisible = true;
                canNavigateNext = false;
            }
            else
            {
                this.countryNotSet.IsVisible = false;
            }

            if (canNavigateNext)
            {
                // The address is written to Db only when all five fields are filled in.
                Db.Instance.SaveAddress(this.ViewModel.RegisteredAddress);
            }

            return (canNavigateNext);
        }
    }
}
