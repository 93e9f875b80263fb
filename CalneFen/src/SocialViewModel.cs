/*
 * Gives a social screen the gallery image strings and friend list from SampleData, with no state
 * of its own.
 */
using System.Collections.Generic;
using Acr.UserDialogs;
using Plugin.Media.Abstractions;
using Plugin.PushNotification;
using Xamarin.Forms;

namespace CalneFen
{
	public class SocialViewModel
	{
		public SocialViewModel(){}
		public List<string>Images { get { return SampleData.SocialImageGalleryItems; } }
		public List<User> Friends { get { return SampleData.Friends; } }
	}
}
