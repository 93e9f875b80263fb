/*
 * Shows a list of video items and a manual button, both opening pages in the platform browser.
 * Tapping a list item opens that video's YouTube watch page with the current UI language as the hl
 * parameter. The button opens the manual page for that language. Both handlers build the same
 * tinted browser options, and the view model loads its data each time the page appears.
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
    public partial class YoutubeViewPage : ContentPage
    {
        public YoutubeViewModel ViewModel => (YoutubeViewModel)BindingContext;
        string _version;
        public YoutubeViewPage()
        {
            // Assigned before InitializeComponent so XAML bindings resolve against this view
            // model, and the ViewModel cast has an object.
            BindingContext = new YoutubeViewModel();
            InitializeComponent();
            list.ItemTapped += ListViewOnItemTapped;
            ViewModel.Title = AppResources.Manual;
            
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();

            // Called on every appearance, not only the first, so the view model is asked to load
            // again each time.
            await ViewModel.InitDataAsync(_version);
        }

        private void ListViewOnItemTapped(object sender, ItemTappedEventArgs itemTappedEventArgs)
        {

            var youtubeItem = itemTappedEventArgs.Item as YoutubeItem;

            var belnotiaColor = new ShareColor
            {
                A = 255, R = 0, G = 139, B = 170
            };

            var browserOptions = new BrowserOptions
            {
                SafariBarTintColor = belnotiaColor,
                ChromeToolbarColor = belnotiaColor,
            };

            var language = Languages.GetLanguageOrDefault(CultureInfo.CurrentUICulture.TwoLetterISOLanguageName);
            // The hl value is the lowercased code returned by GetLanguageOrDefault for the
            // two-letter UI language.
            CrossShare.Current.OpenBrowser("https://www.youtube.com/watch?v="+youtubeItem?.VideoId +"&hl="+ language.ToLower(), browserOptions);
        }

        public void OpenManualButtonTapped(object sender, EventArgs e)
        {

            var language = Languages.GetLanguageOrDefault(CultureInfo.CurrentUICulture.TwoLetterISOLanguageName);

            var belnotiaColor = new ShareColor
            {
                A = 255,
                R = 0,
                G = 139,
                B = 170
            };

            var browserOptions = new BrowserOptions
            {
                SafariBarTintColor = belnotiaColor,
                ChromeToolbarColor = belnotiaColor,
            };
            // The language code appears twice, first lowercased and then uppercased, so "de" gives
            // "de_DE".
            var url = "https://www.vendor.example/" + language.ToLower() + "_" + language.ToUpper() + "/manual?utm_campaign=App&utm_medium=InApp&utm_source=Browser&";
            CrossShare.Current.OpenBrowser(url, browserOptions);
        }
    }
}
