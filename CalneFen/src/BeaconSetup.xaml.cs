/*
 * A full-screen page in a multi-step flow whose buttons either close the parent Register or hand
 * this page to its GoToStep, while AnimateIn and AllowNavigation let the parent animate it and
 * check that moving on is allowed.
 */
using System;
using System.Threading.Tasks;
using FFImageLoading.Forms;
using Xamarin.Forms;

namespace CalneFen
{
    public partial class BeaconSetup : ContentPage, IRegisterPage
    {
        private static readonly XLog.Logger Log = XLog.LogManager.Default.GetLogger("Scan");

        public BeaconSetup()
        {
            InitializeComponent();

            NavigationPage.SetHasNavigationBar(this, false);
        }

        private void OnCloseButtonClicked(object sender, EventArgs args)
        {
            ((Register)Parent).Close();
        }

        private async void OnPrimaryActionButtonClicked(object sender, EventArgs args)
        {
            await (Parent as Register).GoToStep(this);
        }

        public async Task AnimateIn()
        {
            await Task.WhenAll(
                AnimateItem(IconLabel, 500),
                AnimateItem(DescriptionLabel, 700));
        }

        private async Task AnimateItem(View uiElement, uint duration)
        {
            // The fade runs for half the duration; when it finishes, a scale back to 1 starts on
            // the UI context, and Unwrap lets WhenAll wait for it (500 ms: fade ends at 250 ms).
            await Task.WhenAll(
                uiElement.ScaleTo(1.5, duration, Easing.CubicIn),
                uiElement.FadeTo(1, duration / 2, Easing.CubicInOut).ContinueWith(_ => uiElement.ScaleTo(1, duration, Easing.CubicOut), TaskScheduler.FromCurrentSynchronizationContext()).Unwrap()
            );
        }

        public async Task<bool> AllowNavigation()
        {
            // Always permits moving on.
            return true;
        }
    }
}
