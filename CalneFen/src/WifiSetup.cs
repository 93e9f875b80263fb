/*
 * Registration-flow page that shows an icon and description, animates both in, and closes its
 * Register parent when either button is tapped. It never blocks navigation away.
 */
using System;
using XLog;
using Xamarin.Forms;
using System.Threading.Tasks;
using Xamarin.Forms.Xaml;
using FFImageLoading.Forms;
using EventHandler = System.EventHandler;
using Plugin.BLE;
using Plugin.BLE.Abstractions.Contracts;
using Plugin.BLE.Abstractions;
using SQLite;
using System.Net.Http;
using Acr.UserDialogs;
using Newtonsoft.Json;

namespace CalneFen
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WifiSetup : ContentPage, IRegisterPage
    {
        private static readonly Logger Log = LogManager.Default.GetLogger("Scan");
            
        public WifiSetup()
        {
            InitializeComponent();
            // Hides the bar a hosting NavigationPage would otherwise show above this page.
            Xamarin.Forms.NavigationPage.SetHasNavigationBar(this, false);
        }

        private void OnCloseButtonClicked(object sender, EventArgs args)
        {
            (Parent as Register).Close();
        }

        private async void OnPrimaryActionButtonClicked(object sender, EventArgs args)
        {
            (Parent as Register).Close();
        }

        public async Task AnimateIn()
        {
            // Both items animate at once, so this completes when the 700 ms description finishes.
            await Task.WhenAll(
                AnimateItem(IconLabel, 500),
                AnimateItem(DescriptionLabel, 700));
        }

        private async Task AnimateItem(View uiElement, uint duration)
        {
            // For 500 ms: scale to 1.5 over 500 ms, while fading in over 250 ms; then scale back
            // to 1 over 500 ms. The continuation runs on the captured UI context.
            await Task.WhenAll(
                uiElement.ScaleTo(1.5, duration, Easing.CubicIn),
                uiElement.FadeTo(1, duration / 2, Easing.CubicInOut).ContinueWith(_ =>
                {
                    // Unwrapped, so WhenAll also waits for this scale back.
                    return uiElement.ScaleTo(1, duration, Easing.CubicOut);
                }, TaskScheduler.FromCurrentSynchronizationContext()).Unwrap()
            );

        }

        /// <summary>
        /// Always true, so this page never blocks leaving it.
        /// </summary>
        public async Task<bool> AllowNavigation()
        {
            return true;
        }

    }
}
