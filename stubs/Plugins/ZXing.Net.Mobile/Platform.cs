// Stand-in for ZXing.Net.Mobile.Forms.Android: the platform set-up call; the stand-in scanner needs no set-up.
namespace ZXing.Net.Mobile.Forms.Android
{
    public static class Platform
    {
        public static void Init()
        {
        }
    }
}
