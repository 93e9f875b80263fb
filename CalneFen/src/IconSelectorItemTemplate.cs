/*
 * Code-behind for one icon grid cell; the constructor loads its XAML.
 */
using Xamarin.Forms;

namespace CalneFen
{
    public partial class IconSelectorItemTemplate : ContentView
    {
        public IconSelectorItemTemplate()
        {
            InitializeComponent();
        }

        
    }
}
