/*
 * Looks up a coordinate and structured address for a search query through the HTTP search endpoint
 * at AppSettings.GeoCoderHost. GetAddress starts a non-blocking GET and returns at once, and
 * ResponseCompleted runs on the thread that completes the request. That method parses the JSON
 * array reply, maps its first element through GeoResponse and Address_component into an Address,
 * and raises OnAddressFound. Empty results and caught errors raise the event with a null Address.
 * The event is the only way results come back, so handlers must be attached before GetAddress is
 * called.
 */
using System;
using System.IO;
using System.Net;

namespace CalneFen
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    /// <summary>
    /// An interface to get a coordinate for a given address
    /// </summary>
    public class GeoCoder
    {
        /// <summary>
        /// Shared by all instances; ResponseCompleted logs parse and request failures through it,
        /// but not rate-limit replies.
        /// </summary>
        private static readonly XLog.Logger Log = XLog.LogManager.Default.GetLogger("GeoCoder");

        /// <summary>
        /// Raised from ResponseCompleted, not on the caller's thread; a null Address means no match
        /// or a failed request.
        /// </summary>
        public event EventHandler<AddressEventArgs> OnAddressFound;

        /// <summary>
        /// Property names follow the keys of the reply's address object; Json.NET matches them
        /// without regard to case, so "house_number" fills House_number and "country_code" fills
        /// Country_code.
        /// </summary>
        private class Address_component
        {
            public string House_number { get; set; }
            public string Road { get; set; }
            public string Neighbourhood { get; set; }
            public string Residential { get; set; }
            public string Suburb { get; set; }
            public string City { get; set; }
            public string County { get; set; }
            public string State { get; set; }
            public string Postcode { get; set; }
            public string Country { get; set; }
            public string Country_code { get; set; }
        }

        private class GeoLocation
        {
          public decimal Lat { get; set; }
          public decimal Lng { get; set; }
        }

        private class GeoGeometry
        {
          public BoundingBox Boundingbox { get; set; }
        }

        private class BoundingBox
        {
          private double[] Coordinates { get; set; }
        }

        /// <summary>
        /// Shape of one element of the reply array; ResponseCompleted reads only Display_name, Lat,
        /// Lon and Address from it.
        /// </summary>
        private class GeoResponse
        {
            public string Place_id { get; set; }
            public decimal[] Boundingbox { get; set; }
            public double Lat { get; set; }
            public double Lon { get; set; }
            public string Display_name { get; set; }
            public Address_component Address { get; set; }
        }


        private class MapQuestResponse
        {
            public string Place_id { get; set; }
            public decimal[] Boundingbox { get; set; }
            public double Lat { get; set; }
            public double Lon { get; set; }
            public string Display_name { get; set; }
            public Address_component Address { get; set; }
        }

        /// <summary>
        /// The caller supplies the query string already formed, e.g. "street=...&amp;city=...";
        /// limit=1 asks for at most one match. The reply arrives later through OnAddressFound.
        /// </summary>
        public void GetAddress(string address)
        {
                // The query text is placed into the URL without escaping and the fixed parameters
                // follow it, so the caller must pass a ready-formed query string.
                var _request =
                    (HttpWebRequest)
                    WebRequest.Create(
                        $"{AppSettings.GeoCoderHost}/search/?{address}&format=json&addressdetails=1&limit=1&polygon_svg=1&email=support@contact-desk.example");

                _request.Method = "GET";

                // The request itself is passed as the state object, so ResponseCompleted can call
                // EndGetResponse on the same request.
                _request.BeginGetResponse(ResponseCompleted, _request);
        }

        /// <summary>
        /// Not derived from EventArgs; Address is null whenever no match was found or the request
        /// failed.
        /// </summary>
        public class AddressEventArgs
        {
            public Address Address { get; set; }
        }

        private void ResponseCompleted(IAsyncResult ar)
        {
            try
            {
                var _request = (HttpWebRequest)ar.AsyncState;
                // EndGetResponse throws a WebException for an error status, and its message
                // carries the status code in parentheses; the catch below checks that text.
                HttpWebResponse _response = (HttpWebResponse)_request.EndGetResponse(ar);

                if (_response != null)
                {
                    string responseString = null;

                    using (var reader = _response.GetResponseStream())
                    using (var sr = new StreamReader(reader))
                    {
                        responseString = sr.ReadToEnd();
                    }

                    // The service answers with a JSON array; only the first element is read.
                    JArray nominatimResponse = JArray.Parse(responseString);

                    if (nominatimResponse.Count > 0)
                    {
                        // The first element is turned back into JSON text and deserialized into
                        // GeoResponse; any further elements are ignored.
                        GeoResponse response = JsonConvert.DeserializeObject<GeoResponse>(nominatimResponse[0].ToString());
                        if (response != null)
                        {
                            Address _address = new Address();
                            _address.AddressLine = response.Display_name;
                            // A reply without an address object throws here, and the catch then
                            // reports a null address.
                            _address.Country = response.Address.Country;
                            // Throws when the reply has no country code; the catch below then
                            // reports no address.
                            _address.IsoCode = response.Address.Country_code.ToUpper();
                            // Suburb is preferred over city when both exist.
                            _address.Locality = response.Address.Suburb ?? response.Address.City;
                            _address.SubThoroughfare = response.Address.House_number;
                            _address.Thoroughfare = response.Address.Road;
                            _address.AdministrativeArea = response.Address.State;
                            // Falls back from Neighbourhood to Suburb, so one Suburb value can
                            // fill both Locality and SubAdministrativeArea.
                            _address.SubAdministrativeArea = response.Address.Neighbourhood ?? response.Address.Suburb;
                            _address.PostalCode = response.Address.Postcode;
                            _address.Latitude = (decimal)response.Lat;
                            _address.Longitude = (decimal)response.Lon;

                            // With no handler attached, the mapped address is dropped without any
                            // log entry.
                            if (OnAddressFound != null)
                            {
                                OnAddressFound(this, new AddressEventArgs { Address = _address });
                            }
                        }
                    }
                    else if (nominatimResponse.Count == 0)
                    {
                        // An empty array raises the event with a null address, which the view
                        // model treats as "no address found".
                        if (OnAddressFound != null)
                        {
                            OnAddressFound(this, new AddressEventArgs { Address = null });
                        }
                    }
                    else
                    {
                        Log.Error("JSON address response failed");
                    }
                }
            }
            catch (Exception e)
            {
                // A reply whose error message contains "(429)" (HTTP Too Many Requests) is
                // reported like an empty result; every other failure is logged and reported so too.
                if (e.Message.Contains("(429)"))
                {
                    // Rate-limited replies are not logged, unlike the other failures handled
                    // below.
                    OnAddressFound?.Invoke(this, new AddressEventArgs { Address = null });
                }
                else
                {
                    Log.Error(e.Message);
                    OnAddressFound?.Invoke(this, new AddressEventArgs { Address = null });
                }
            }
        }
    }
}
