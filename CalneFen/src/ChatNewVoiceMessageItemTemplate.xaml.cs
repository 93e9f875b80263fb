using System;
using System.ComponentModel;
using System.Linq;

using Xamarin.Forms;

namespace CalneFen
{		
	public partial class ChatNewVoiceMessageItemTemplate : ContentView, INotifyPropertyChanged
	{		
		public ChatNewVoiceMessageItemTemplate ()
		{
			InitializeComponent ();
		}

		/// <summary>
		/// On iOS the record button is widened to at least 75 units, keeping a larger measured
		/// width.
		/// </summary>
		public void ResizeButtons()
		{
			// WORKAROUND: workaround for a bug that is iOS specific - the width for the invisible buttons is too small  
			if (Device.RuntimePlatform == Device.iOS)
			{
				btnRecord.WidthRequest = Math.Max(btnRecord.Width, 75);
			}
		}
	}
}
