/*
 * Sets the page title from resources, then opens the online manual for the user's UI language in
 * the device browser, with a tinted toolbar.
 */
using System;
using System.Globalization;
using Plugin.Share;
using Plugin.Share.Abstractions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalneFen
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class About : ContentPage
	{
		public About()
		{
			InitializeComponent();
            
			Title = AppResources.Manual;

			// Falls back to a default language through Languages when the culture's code is not
			// one it returns.
			var language = Languages.GetLanguageOrDefault(CultureInfo.CurrentUICulture.TwoLetterISOLanguageName);

			var color = new ShareColor { A = 255, R = 0, G = 139, B = 170 };
			var options = new BrowserOptions
			{
				SafariBarTintColor = color,
				ChromeToolbarColor = color
			};
			// The locale path segment repeats the code in both cases, so "de" becomes "de_DE".
			var url = "https://www.kidtracker.example/" + language.ToLower() + "_" + language.ToUpper() + "/manual?utm_campaign=App&utm_medium=InApp&utm_source=Browser&";
			// Runs during construction, so the browser opens as soon as the page is created.
			CrossShare.Current.OpenBrowser(url, options);
		}	
	}
}
