/*
 * A list cell that loads its XAML layout, then looks up its lastLocation label.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using UXDivers.Artina.Shared;

namespace CalneFen
{
    public partial class MissionControlCell : ViewCell
    {
        public MissionControlCell()
        {
            InitializeComponent();
            // This lookup must follow InitializeComponent, which builds the named elements.
            lastLocation = this.FindByName<Label>("lastLocation");
        }
    }
}
