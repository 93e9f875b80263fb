using Xamarin.Forms;

namespace CalneFen
{
    /// <summary>
    /// The app's root flyout page: the menu as Master, the shown page as Detail.
    /// </summary>
    public class CustomMasterDetailPage : MasterDetailPage
    {
    }
}
