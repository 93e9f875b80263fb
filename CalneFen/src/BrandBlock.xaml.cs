/*
 * Content view that shows the app logo from AppResources.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalneFen
{
	public partial class BrandBlock : ContentView
	{
		public BrandBlock()
		{
			InitializeComponent();
			// Must follow InitializeComponent, which creates the named logo element.
			logo.Source = AppResources.Logo;
		}
	}
}
