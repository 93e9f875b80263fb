// Stand-in for ZXing.Net.Mobile (Android): the permission results the activity hands on; the stand-in scanner asks for no camera permission, so none is pending.
using Android.Content.PM;

namespace ZXing.Net.Mobile.Android
{
    public static class PermissionsHandler
    {
        public static void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
        }
    }
}
