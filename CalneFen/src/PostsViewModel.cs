/*
 * Post is a plain record of a feed entry's display text, every field a string, and PostsViewModel
 * hands out whatever SampleData.Posts returns each time PostsList is read.
 */
using System.Collections.Generic;

namespace CalneFen
{
	public class Post
	{
		public string Title { get; set; }
		public string Body { get; set; }
		public string Section { get; set; }
		public string Author { get; set; }
		public string Avatar { get; set; }
		public string BackgroundImage { get; set; }
		public string Quote { get; set; }
		public string QuoteAuthor { get; set; }
		public string When { get; set; }
		public string Followers { get; set; }
		public string Likes { get; set; }
	}

	public class PostsViewModel
	{
		public PostsViewModel()
		{
		}

		public List<Post> PostsList
		{
			get
			{
				return SampleData.Posts;
			}
		}
	}
}
