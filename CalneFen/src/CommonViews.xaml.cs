/*
 * Content page whose code-behind only builds its XAML-defined layout when constructed.
 */
using Newtonsoft.Json;
using UXDivers.Artina.Shared;
using UXDivers.Artina.Shared.Interfaces;
using UXDivers.Artina.Shared.Services;
using UXDivers.Artina.Shared.ThemeAnalyzer.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalneFen {
	public partial class CommonViews : ContentPage {
		public CommonViews() {
			// Builds the page from its XAML; named elements stay null until this runs.
			InitializeComponent();
		}
	}
}
