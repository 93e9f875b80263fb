using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalneFen
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainMenuItemTemplate : ContentView
    {
        /// <summary>
        /// Menu row template for one entry, binding to the Name of a Sample.
        /// </summary>
        public MainMenuItemTemplate()
        {
            InitializeComponent();
        }
    }
}
