using System.Collections.Generic;
using Xamarin.Forms;

namespace CalneFen
{
	/// <summary>
	/// A list of samples under one name, which is fixed at construction and read-only.
	/// </summary>
	public class SampleGroup : List<Sample>
	{
		readonly string _name;
		public SampleGroup(string name)
		{
			_name = name;
		}
		public string Name
		{
			get { return _name; }
		}

	}
	public class SampleCategory
	{
		public string Name { get; set; }
		public Color BackgroundColor { get; set; }
		public string BackgroundImage { get; set; }
		public List<Sample> SamplesList { get; set; }
		public char Icon { get; set; }
	}

	/// <summary>
	/// Lists of the social and article pages; the friends shown come from the server (Web.GetFriends).
	/// </summary>
	public static class SampleData
	{
		public static List<User> Friends { get; } = new List<User>();
		public static List<Message> Comments { get; } = new List<Message>();
		public static List<Post> Posts { get; } = new List<Post>();
		public static List<string> SocialImageGalleryItems { get; } = new List<string>();
	}

	/// <summary>
	/// A comment under an article.
	/// </summary>
	public class Message
	{
	}
}
