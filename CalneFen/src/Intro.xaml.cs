/*
 * Intro page of the flow hosted by its Register parent, with the navigation bar hidden: the close
 * button closes the parent, and the primary button asks the parent to move on from this page.
 * AnimateIn animates the icon and description together, and AllowNavigation never blocks leaving.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using FFImageLoading.Forms;

namespace CalneFen
{
	public partial class Intro : ContentPage, IRegisterPage
	{
		private static readonly XLog.Logger Log = XLog.LogManager.Default.GetLogger( "Scan" );

		public Intro()
		{
			InitializeComponent();

			NavigationPage.SetHasNavigationBar( this, false );
		}

		void OnCloseButtonClicked( object sender, EventArgs args )
		{
			((Register)Parent).Close();
		}

		private async void OnPrimaryActionButtonClicked( object sender, EventArgs args )
		{
			await (Parent as Register).GoToStep( this );
		}

		public void ShowPrimaryButton( bool show )
		{
			PrimaryActionButton.IsVisible = show;
		}

		public async Task AnimateIn()
		{			
			// Both labels start together; the icon finishes first because its duration is shorter.
			await Task.WhenAll(
			    AnimateItem( IconLabel, 500u ),
			    AnimateItem( DescriptionLabel, 700u )
			);
		}

		private async Task AnimateItem( View uiElement, uint duration )
		{
			// Once the fade ends at half the duration (250 ms for 500), scaling back to 1 starts
			// on the UI context while the enlargement to 1.5 is still running.
			await Task.WhenAll( 
			    uiElement.ScaleTo( 1.5, duration, Easing.CubicIn ),
			    uiElement.FadeTo( 1, duration / 2, Easing.CubicInOut ).ContinueWith( _ => uiElement.ScaleTo( 1, duration, Easing.CubicOut ), TaskScheduler.FromCurrentSynchronizationContext() ).Unwrap()
			);
		}

		public async Task<bool> AllowNavigation()
		{
			return true;
		}
	}
}
