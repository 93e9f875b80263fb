/*
 * A Xamarin.Forms list cell whose layout InitializeComponent builds when constructed.
 */
using System;
using Xamarin.Forms;

namespace CalneFen
{
	public partial class ChatLeftMessageItemTemplate : ViewCell
	{
		public event EventHandler OnPlaybuttonClicked;

		public ChatLeftMessageItemTemplate()
		{
			InitializeComponent();
		}
	}
}
