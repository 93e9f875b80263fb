/*
 * Message item view whose XAML layout is loaded at run time, uncompiled.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalneFen
{
	[XamlCompilation(XamlCompilationOptions.Skip)]
	public partial class MessageItemTemplate : ContentView
	{
		public MessageItemTemplate()
		{
			InitializeComponent();
		}
	}
}
