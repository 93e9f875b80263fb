/*
 * Code-behind for one friend list entry; it only loads the view's markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalneFen
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FriendItemTemplate : ContentView
    {
        public FriendItemTemplate()
        {
            InitializeComponent();
        }
    }
}
