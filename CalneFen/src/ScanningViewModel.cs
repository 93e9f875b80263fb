using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;

namespace CalneFen
{
    /// <summary>
    /// The scan step of the registration wizard: the watch's IMEI and SIM card number (ICCID),
    /// read from the QR code on the watch box or typed in.
    /// </summary>
    public class ScanningViewModel : ViewModelBase
    {
        string _imei;
        public string Imei
        {
            get { return _imei; }
            set { _imei = value; RaisePropertyChanged(nameof(Imei)); }
        }

        string _iccid;
        public string Iccid
        {
            get { return _iccid; }
            set { _iccid = value; RaisePropertyChanged(nameof(Iccid)); }
        }

        bool _showBackgroundColor = true;
        public bool ShowBackgroundColor
        {
            get { return _showBackgroundColor; }
            set { _showBackgroundColor = value; RaisePropertyChanged(nameof(ShowBackgroundColor)); }
        }

        /// <summary>
        /// The watch's family group on the server, set by the registration.
        /// </summary>
        public int GroupId { get; set; }

        public bool ExistingRegistration { get; set; }

        /// <summary>
        /// Takes the numbers out of the scanned text: the 15-digit run is the IMEI, a 19- or
        /// 20-digit run the ICCID. False when the text holds no IMEI.
        /// </summary>
        public bool Parse(string qr)
        {
            if (string.IsNullOrEmpty(qr))
                return false;

            var numbers = Regex.Matches(qr, @"\d+").Cast<Match>().Select(m => m.Value).ToList();
            var imei = numbers.FirstOrDefault(n => n.Length == 15);
            if (imei == null)
                return false;

            Imei = imei;
            var iccid = numbers.FirstOrDefault(n => n.Length == 19 || n.Length == 20);
            if (iccid != null)
                Iccid = iccid;
            return true;
        }

        /// <summary>
        /// Asks the server about this watch. A watch that already belongs to a child is handed on
        /// ("UpdateChildDetails") so the wizard joins that registration. False when the server
        /// could not be asked.
        /// </summary>
        public async Task<bool> CheckRegistration()
        {
            Web.ResultArrayJson result;
            using (UserDialogs.Instance.Loading(AppResources.CheckValidity))
            {
                result = await Web.GetDeviceDetails(Imei);
            }

            if (result == null)
            {
                UserDialogs.Instance.Alert(AppResources.NoInternetDescription, AppResources.NoInternet, AppResources.Ok);
                return false;
            }

            if (result.status == "OK" && result.value != null && result.value.Count > 0)
            {
                var device = result.value[0] as JObject;
                if (device != null && device.Value<int>("CustomerId") > 0)
                {
                    MessagingCenter.Send<ScanningViewModel, JObject>(this, "UpdateChildDetails", device);
                }
            }
            return true;
        }
    }
}
