/*
 * Xamarin.Forms page shown as one step inside a Register parent: it hides the navigation bar,
 * passes close and primary-action taps to that parent, and plays an entrance animation on two
 * labels.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace CalneFen
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LocationSetup : ContentPage, IRegisterPage
    {
        static readonly XLog.Logger Log = XLog.LogManager.Default.GetLogger("LocationSetup");

        public LocationSetup()
        {
            InitializeComponent();

            NavigationPage.SetHasNavigationBar(this, false);
        }

        void OnCloseButtonClicked(object sender, EventArgs args)
        {
            ((Register)Parent).Close();
        }

        async void OnPrimaryActionButtonClicked(object sender, EventArgs args)
        {
            await (Parent as Register).GoToStep(this);
        }

        public async Task AnimateIn()
        {
            await Task.WhenAll(
            AnimateItem(IconLabel, 500),
            AnimateItem(DescriptionLabel, 700));
        }

        async Task AnimateItem(View uiElement, uint duration)
        {
            // With duration 500, the fade lasts 250 ms while the scale-up runs 500 ms. The shrink
            // back to 1.0 starts when the fade ends and runs on the UI context. Unwrap makes
            // WhenAll also wait for that shrink.
            await Task.WhenAll(
                uiElement.ScaleTo(1.5, duration, Easing.CubicIn),
                uiElement.FadeTo(1.0, duration / 2, Easing.CubicInOut).ContinueWith(_ =>
                {
                    return uiElement.ScaleTo(1.0, duration, Easing.CubicOut);
                }, TaskScheduler.FromCurrentSynchronizationContext()).Unwrap());

        }

        /// <summary>
        /// Always permits leaving this step.
        /// </summary>
        public async Task<bool> AllowNavigation()
        {
            return true;
        }
    }
}
