/*
 * Shows walkthrough steps as a carousel without a navigation bar, moves forward one page per call,
 * pops the modal after the last page, and replays the current step's animation whenever the page
 * changes or reappears.
 */
using System;

using Xamarin.Forms;
using System.Runtime.CompilerServices;

namespace CalneFen
{
	public partial class Walkthrough : CarouselPage
	{

		public Walkthrough ()
		{
			InitializeComponent ();
			NavigationPage.SetHasNavigationBar (this, false);
		}

		public void GoToStep ()
		{
			var old = Children.IndexOf (CurrentPage);

			var newpos = 0;

			// With three children, indices 0 and 1 move forward and index 2 closes.
			if (old < (Children.Count - 1)) {
				newpos = old + 1;
				SelectedItem = Children [newpos];
			}
			else {
				// Last page, Next button 'Finished' is clicked
				Close ();
			}
		}

		public async void Close () {
			await Navigation.PopModalAsync ();
		}

		protected override void OnAppearing () {
			base.OnAppearing ();
		
			//in case of resume pause,
			OnCurrentPageChanged ();
		}

		protected async override void OnCurrentPageChanged ()
		{
			base.OnCurrentPageChanged ();

			// Every child must be a WalkthroughStepItemTemplate, or this cast throws.
			await ((WalkthroughStepItemTemplate)CurrentPage).AnimateIn ();
		}
	}
}
