/*
 * Shows a payment URL in a web view and closes the modal page once navigation reaches the payment
 * return address.
 */
using System;
using Acr.UserDialogs;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalneFen
{
	[XamlCompilation (XamlCompilationOptions.Compile)]
	public partial class Payment : ContentPage, INoKeyboardFix
	{
		private static bool _init;
		private string _url;
		public Payment (string url)
		{
			InitializeComponent ();

			web.Navigating += (s, e) => {
				_url = e.Url;

				if (_url!=null && _url.Contains("/parent/payment/return?id="))
				{
					App.Navigation.PopModalAsync(true);
				}
			};
			_url = url;
			web.Source = new UrlWebViewSource { Url = _url };
			_init = true;
		}

		/// <summary>
		/// The constructor sets the static _init flag, so this normally reassigns the web view's
		/// current source URL, which reloads it.
		/// </summary>
		void OnCloseButtonClicked(object sender, EventArgs args)
		{
			if (_init) {
				if(web.Source!=null)
					web.Source = (web.Source as UrlWebViewSource).Url;
			} else 
			{
				web.Source = new UrlWebViewSource { Url = _url };
				_init = true;
			}
		}
	}
}
