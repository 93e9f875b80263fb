/*
 * View that re-raises its play button's clicks as its own event, passing itself rather than the
 * button as sender.
 */
using System;
using Xamarin.Forms;

namespace CalneFen
{
    public partial class ChatRightMessageItemTemplate2 : ContentView
    {
        public event EventHandler OnPlaybuttonClicked;

        public ChatRightMessageItemTemplate2()
        {
            InitializeComponent();
            // Nothing is raised while no handler is subscribed.
            playButton.Clicked += (sender, e) => OnPlaybuttonClicked?.Invoke(this, new EventArgs());
        }
    }
}
