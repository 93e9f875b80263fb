/*
 * Shows a full-screen carousel of walkthrough steps that moves forward one page for each GoToStep
 * call and pops the top modal page once the last step is passed. Every page change plays the new
 * page's entrance animation.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalneFen
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WalkthroughVariant : CarouselPage
    {
        public WalkthroughVariant()
        {
            this.InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
        }

        public void GoToStep()
        {
            var index = Children.IndexOf(CurrentPage);
            var indexSelected = 0;

            // With three steps, indexes 0 and 1 advance to the next step, while index 2 closes the
            // walkthrough.
            if (index < (Children.Count - 1))
            {
                indexSelected = index + 1;
                SelectedItem = Children[indexSelected];
            }
            else
            {
                Close();
            }
        }

        public async void Close()
        {
            await Navigation.PopModalAsync();
        }

        protected override async void OnCurrentPageChanged()
        {
            base.OnCurrentPageChanged();

            // Each child page must be a WalkthroughVariantStepItemTemplate, or this cast throws.
            await ((WalkthroughVariantStepItemTemplate)CurrentPage).AnimateIn();

        }
    }
}
