using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalneFen
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class Settings : ContentPage
	{
		/// <summary>
		/// The settings screen, opened from the menu.
		/// </summary>
		public Settings()
		{
			InitializeComponent();
		}
	}
}
