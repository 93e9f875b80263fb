// Stand-in for Google Play services availability (Android.Gms.Common): the stand-in device has no Play services installed.
using Android.Content;

namespace Android.Gms.Common
{
    public class ConnectionResult : Java.Lang.Object
    {
        public const int Success = 0;
        public const int ServiceMissing = 1;
    }

    public class GoogleApiAvailability : Java.Lang.Object
    {
        public static GoogleApiAvailability Instance { get; } = new GoogleApiAvailability();

        /// <summary>Whether Play services are installed; the host may say they are.</summary>
        public static bool Installed { get; set; }

        public int IsGooglePlayServicesAvailable(Context context) => Installed ? ConnectionResult.Success : ConnectionResult.ServiceMissing;

        public bool IsUserResolvableError(int errorCode) => errorCode == ConnectionResult.ServiceMissing;

        public string GetErrorString(int errorCode) => errorCode == ConnectionResult.Success ? "SUCCESS" : errorCode == ConnectionResult.ServiceMissing ? "SERVICE_MISSING" : "UNKNOWN_ERROR_CODE(" + errorCode + ")";
    }
}
