/*
 * Content page whose XAML is compiled at build time; the constructor only loads that markup.
 */
using UXDivers.Artina.Shared;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalneFen
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CustomRenderers : ContentPage
	{
		public CustomRenderers()
		{
			// Builds the XAML-declared controls; named elements are null before this call.
			InitializeComponent();
		}
	}
}
