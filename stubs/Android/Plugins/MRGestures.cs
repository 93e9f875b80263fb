// Stand-in for MR.Gestures (Android): the settings holder; the key is kept and checked or unlocked by nothing.
namespace MR.Gestures.Android
{
    public static class Settings
    {
        public static string LicenseKey { get; set; }
    }
}
