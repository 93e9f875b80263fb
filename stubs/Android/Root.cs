// Stand-in for the Android framework's constant holders (Mono.Android): Android.Manifest permissions and Android.Resource ids.
namespace Android
{
    public static class Manifest
    {
        public static class Permission
        {
            public const string ReadPhoneState = "android.permission.READ_PHONE_STATE";
            public const string RecordAudio = "android.permission.RECORD_AUDIO";
        }
    }

    public static class Resource
    {
        public static class Color
        {
            public const int Black = 17170444;
            public const int Transparent = 17170445;
            public const int White = 17170443;
        }
    }
}
