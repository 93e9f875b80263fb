/*
 * Intro step of a Register flow: AnimateIn plays an entrance animation and then starts an endless
 * accent pulse, and both buttons stop that pulse before handing control to the parent Register.
 */
using System;
using System.Threading.Tasks;
using UXDivers.Artina.Shared;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalneFen
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class QrIntro : ContentPage, IRegisterPage
    {
        static readonly XLog.Logger Log = XLog.LogManager.Default.GetLogger("Scan");

        public QrIntro()
        {
            InitializeComponent();
        }

        void OnCloseButtonClicked(object sender, EventArgs args)
        {
            // The pulse repeats forever, so it is aborted by name before the page hands control
            // back.
            this.AbortAnimation("BlinkingBoxViewBlink");
            ((Register)this.Parent).Close();
        }

        async void OnPrimaryActionButtonClicked(object sender, EventArgs args)
        {
            this.AbortAnimation("BlinkingBoxViewBlink");
            (this.Parent as Register).GoToStep(this);
        }

        public async Task AnimateIn()
        {
            await Task.WhenAll(AnimateItem(IconLabel, 500), AnimateItem(DescriptionLabel, 700));

            // Each one-second cycle takes opacity from 0 to 1, and the repeat callback restarts it
            // every time.
            var fade = new Animation((d) => buttonAccent.Opacity = d, 0, 1, Easing.SinInOut);
            this.Animate("BlinkingBoxViewBlink", fade, length: 1000, repeat: () => true);
        }

        async Task AnimateItem(View uiElement, uint duration)
        {
            // For duration 500, the fade ends at 250 ms, then the scale back to 1 runs from 250 to
            // 750 ms, overlapping the scale-up to 1.5 that runs until 500 ms.
            await Task.WhenAll(uiElement.ScaleTo(1.5, duration, Easing.CubicIn),
                               uiElement.FadeTo(1, duration / 2, Easing.CubicInOut)
                                .ContinueWith(_ => uiElement.ScaleTo(1, duration, Easing.CubicOut), TaskScheduler.FromCurrentSynchronizationContext()).Unwrap());
        }

        public async Task<bool> AllowNavigation()
        {
            // Navigation is always allowed.
            return true;
        }
    }
}
