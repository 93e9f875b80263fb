using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalneFen
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainMenuGroupHeaderTemplate : ContentView
    {
        /// <summary>
        /// Menu group header template, binding to the Name of a SampleGroup.
        /// </summary>
        public MainMenuGroupHeaderTemplate()
        {
            InitializeComponent();
        }
    }
}
