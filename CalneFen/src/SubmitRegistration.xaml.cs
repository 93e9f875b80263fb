using System;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Xamarin.Forms;

namespace CalneFen
{
	/// <summary>
	/// Registration step that sends everything entered to the server (Register.SubmitRegistration).
	/// The wizard moves on only after that succeeded.
	/// </summary>
	public partial class SubmitRegistration : ContentPage, IRegisterPage
	{
		bool _submitted;

		public SubmitRegistration()
		{
			InitializeComponent();

			NavigationPage.SetHasNavigationBar(this, false);
		}

		void OnCloseButtonClicked(object sender, EventArgs args)
		{
			((Register)Parent).Close();
		}

		/// <summary>
		/// A failed registration shows the server step's alert and can be tried again. Success is
		/// announced; a watch that is already set up ends the wizard, a new one goes on to the
		/// watch setup steps.
		/// </summary>
		async void OnPrimaryActionButtonClicked(object sender, EventArgs args)
		{
			var register = (Register)Parent;

			AlertConfig alert;
			using (UserDialogs.Instance.Loading(AppResources.Registering))
			{
				alert = await register.SubmitRegistration();
			}

			if (alert != null)
			{
				UserDialogs.Instance.Alert(alert);
				return;
			}

			_submitted = true;
			PrimaryActionButton.IsEnabled = false;
			UserDialogs.Instance.Alert(AppResources.BelnotiaReady, AppResources.Congratulations, AppResources.Ok);

			if (register.ViewModel.SkipWatchSetup || register.Children.IndexOf(this) == register.Children.Count - 1)
				register.Close();
			else
				await register.GoToStep(this);
		}

		public async Task AnimateIn()
		{
			await Task.WhenAll(
				AnimateItem(IconLabel, 500),
				AnimateItem(DescriptionLabel, 700));
		}

		async Task AnimateItem(View uiElement, uint duration)
		{
			await Task.WhenAll(
				uiElement.ScaleTo(1.5, duration, Easing.CubicIn),
				uiElement.FadeTo(1, duration / 2, Easing.CubicInOut).ContinueWith(_ => uiElement.ScaleTo(1, duration, Easing.CubicOut), TaskScheduler.FromCurrentSynchronizationContext()).Unwrap()
			);
		}

		/// <summary>
		/// The watch setup steps come only after the registration went through.
		/// </summary>
		public async Task<bool> AllowNavigation()
		{
			return _submitted;
		}
	}
}
