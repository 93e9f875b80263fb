using System;

using Xamarin.Forms;

namespace CalneFen
{
	public partial class ChatRightMessageItemTemplate : ViewCell
	{
		public event EventHandler OnPlaybuttonClicked;

		public ChatRightMessageItemTemplate()
		{
			// Builds the cell's controls from its XAML markup, before any named control is used.
			InitializeComponent ();
		}
	}
}
