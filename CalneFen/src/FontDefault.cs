/*
 * Returns per-platform font family strings for a regular and a light weight through
 * Device.OnPlatform; Windows Phone gets null.
 */
using Xamarin.Forms;

namespace CalneFen
{
    public static class FontDefault
    {
        public static string FontName
        {
            get
            {
                return Device.OnPlatform<string>(
                    iOS: "Sansa-Pro-Normal",
                    Android: "sansapronormal#Sansa-Pro-Normal",
                    WinPhone: null
                );

            }
        }
    }
    /// <summary>
    /// Font light.
    /// </summary>
    public class FontLight
    {
        public static string FontName
        {
            get
            {
                // The Android strings take the form file#family: the font asset comes before the
                // hash and the family name after it.
                return Device.OnPlatform<string>(
                    iOS: "Sansa-Pro-Light",
                    Android: "sansaprolight.ttf#Sansa-Pro-Light",
                    WinPhone: null
                );

            }
        }
    }
}
