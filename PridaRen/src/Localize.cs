/*
 * Builds a .NET CultureInfo from the Android default locale by replacing its underscore separator
 * with a hyphen, so en_US becomes en-US. One method returns that culture and the other applies it
 * to the calling thread.
 */
using System;
using System.Globalization;
using CalneFen;

[assembly: Xamarin.Forms.Dependency(typeof(PridaRen.Localize))]

namespace PridaRen
{
    public class Localize : ILocalize
    {
        public CultureInfo GetCurrentCultureInfo()
        {
            Java.Util.Locale androidLocale = Java.Util.Locale.Default;
            string netLanguage = androidLocale.ToString().Replace("_", "-");
            Console.WriteLine("android:" + androidLocale.ToString());
            Console.WriteLine("net:" + netLanguage);
            return new CultureInfo(netLanguage);
        }

        public void SetLocale()
        {
            var ci = new CultureInfo(Java.Util.Locale.Default.ToString().Replace("_", "-"));
            // Both cultures are set so that formatting and resource lookup follow the same locale.
            System.Threading.Thread.CurrentThread.CurrentCulture = ci;
            System.Threading.Thread.CurrentThread.CurrentUICulture = ci;
        }
    }
}
