/*
 * Keeps the address a user registers, builds a geocoding query from search fields or the stored
 * address line, and asks the user to accept whatever the geocoder returns. GetLocation starts the
 * lookup, and the geocoder's callback hands the result to ParseAddress on the main thread. On
 * acceptance ParseAddress copies the result into RegisteredAddress, builds a draggable home marker
 * from its coordinates and sends "CountryUpdated" through MessagingCenter. Every property setter
 * raises a change notification, so bound views refresh when a value is replaced.
 */
using Acr.UserDialogs;
using Xamarin.Forms;

namespace CalneFen
{
    /// <summary>
    /// Geoview model.
    /// </summary>
    public class RegisterAddressViewModel : ViewModelBase
    {
        #region Local Fields
        private string _searchCity;
        private string _searchStreet;
        private string _searchHouseNumber;
        private string _country;
        /// <summary>
        /// Replaced only when the user accepts a geocoded address, so it stays null until then.
        /// </summary>
        private WhereAbouts _markerHome;
        private Address _address;
        #endregion

        #region Properties
        public string SearchCity
        {
            get { return _searchCity; }
            set
            {
                _searchCity = value;
                RaisePropertyChanged(nameof(SearchCity));
            }
        }

        public string SearchStreet
        {
            get { return _searchStreet; }
            set
            {
                _searchStreet = value;
                RaisePropertyChanged(nameof(SearchStreet));
            }
        }

        public string SearchHouseNumber
        {
            get { return _searchHouseNumber; }
            set
            {
                _searchHouseNumber = value;
                RaisePropertyChanged(nameof(SearchHouseNumber));
            }
        }

        public string Country
        {
            get { return _country; }
            set
            {
                _country = value;
                RaisePropertyChanged(nameof(Country));
            }
        }
        

        public WhereAbouts MarkerHome
        {
            get { return _markerHome; }
            set
            {
                _markerHome = value;
                RaisePropertyChanged(nameof(MarkerHome));
            }
        }

        /// <summary>
        /// Writes to the address's own members go to the Address object and do not pass through
        /// this setter, so this notification is raised only when the whole object is replaced.
        /// </summary>
        public Address RegisteredAddress
        {
            get { return _address; }
            set
            {
                _address = value;
                RaisePropertyChanged(nameof(RegisteredAddress));
            }
        }
        #endregion

        #region Constructors

        public RegisterAddressViewModel()
        {
            // Starts from the saved address; if there is none, an empty Address is used so later
            // member writes never hit null.
            RegisteredAddress = Db.Instance.GetAddress();
            if (RegisteredAddress == null)
            {
                RegisteredAddress = new Address();
            }
        }

        #endregion

        #region Public Functions

        /// <summary>
        /// With search true the query is built from the street and city fields; otherwise the
        /// stored address line is looked up again.
        /// </summary>
        public void GetLocation(bool search)
        {
            string query;
            if (search)
            {
                // Only street and city go in; a null field concatenates as empty, so SearchStreet
                // "Main" and SearchCity null give "street=Main&city=".
                query = "street=" + SearchStreet + "&city=" + SearchCity ;
            }
            else
            {
                query = RegisteredAddress.AddressLine;
            }
            // A new geocoder and handler are made per call, so each lookup reports only its own
            // result.
            var geoCoder = new GeoCoder();
            geoCoder.OnAddressFound += (sender, e) =>
            {
                // ParseAddress shows dialogs and raises property changes, so it is moved to the
                // main thread whatever thread raises the event.
                Device.BeginInvokeOnMainThread(() =>
                {
                    ParseAddress(e.Address);
                });
            };

            geoCoder.GetAddress(query);
        }

        /// <summary>
        /// A null address means no match or a failed request; Country is then set to
        /// "UNKNOWN" and the user is asked before "CountryUpdated" is sent.
        /// </summary>
        public void ParseAddress(Address address)
        {
            if (address == null)
            {
                // Set before the dialog opens, so Country reads "UNKNOWN" whether or not the user
                // confirms.
                RegisteredAddress.Country = "UNKNOWN";
                UserDialogs.Instance.Confirm(new ConfirmConfig
                {
                    Message = AppResources.NoAddressFound,
                    OkText = AppResources.Yes,
                    CancelText = AppResources.No,
                    OnAction = confirmed =>
                    {
                        // The dialog callback is marshalled to the main thread because the message
                        // listeners may touch the UI.
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            if (confirmed)
                            {
                                // Nothing else is changed, so listeners get the notice with
                                // Country still "UNKNOWN".
                                MessagingCenter.Send<RegisterAddressViewModel>(this, "CountryUpdated");
                            }
                        });
                    }
                });
            }
            else
            {
                // Declining leaves RegisteredAddress, MarkerHome and listeners untouched.
                UserDialogs.Instance.Confirm(new ConfirmConfig
                {
                    Title = AppResources.UseAddress,
                    OkText = AppResources.Yes,
                    CancelText = AppResources.No,
                    Message = address.AddressLine,
                    OnAction = confirmed =>
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            if (confirmed)
                            {
                                RegisteredAddress.Thoroughfare = address.Thoroughfare;
                                RegisteredAddress.SubThoroughfare = address.SubThoroughfare;
                                RegisteredAddress.Locality = address.Locality;
                                RegisteredAddress.AdministrativeArea = address.AdministrativeArea;
                                RegisteredAddress.Latitude = address.Latitude;
                                RegisteredAddress.Longitude = address.Longitude;
                                RegisteredAddress.PostalCode = address.PostalCode;
                                RegisteredAddress.IsoCode = address.IsoCode;
                                RegisteredAddress.AddressLine = address.AddressLine;
                                // The country name comes from the ISO code through Countries, not
                                // from the geocoder's own country text.
                                RegisteredAddress.Country = Countries.GetDescriptionOf(address.IsoCode);
                                // Latitude and Longitude are cast to double here, so they must be
                                // set; the geocoder always fills them from the place's position.
                                MarkerHome = new WhereAbouts
                                {
                                    Location = new Position(
                                        (double) RegisteredAddress.Latitude,
                                        (double) RegisteredAddress.Longitude),
                                    Title = AppResources.Home,
                                    Snippet = AppResources.PinMove,
                                    ShowSnippet = true,
                                    Draggable = true,
                                    Icon = new Xamarin.Forms.Image {Source = ImageSource.FromFile("homeicon")}
                                };
                                // Sent after MarkerHome is set, so listeners reacting to the
                                // message see the new marker.
                                MessagingCenter.Send<RegisterAddressViewModel>(this, "CountryUpdated");
                            }
                        });
                    }
                });
            }
        }
        #endregion
    }
}
