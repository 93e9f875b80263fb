/*
 * Code-behind for a list cell whose constructor loads its compiled XAML layout.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalneFen
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ActivateScheduleCell : ViewCell
	{
		public ActivateScheduleCell()
		{
			InitializeComponent();
		}
	}
}
