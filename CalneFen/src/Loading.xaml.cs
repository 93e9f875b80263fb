/*
 * A Xamarin.Forms page that hides its navigation bar and answers the IRegisterPage hooks by always
 * allowing navigation and finishing its entrance animation at once.
 */
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalneFen
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Loading : ContentPage, IRegisterPage
    {
        
		public Loading()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
        }

        /// <summary>
        /// Has no awaits, so the task is already complete with true when returned.
        /// </summary>
        public async Task<bool> AllowNavigation()
        {
            return true;
        }

        public Task AnimateIn()
        {
            return Task.CompletedTask;
        }

    }
}
