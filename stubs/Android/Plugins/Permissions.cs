// Stand-in for Plugin.Permissions (Android): the activity hands it permission results; the shared code makes no request through this plugin, so none is pending.
using Android.Content.PM;

namespace Plugin.Permissions
{
    public class PermissionsImplementation
    {
        public static PermissionsImplementation Current { get; } = new PermissionsImplementation();

        /// <summary>Results for the plugin's own requests would complete them here; it has made none.</summary>
        public void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
        }
    }
}
