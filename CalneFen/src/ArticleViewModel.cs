/*
 * Exposes a single post and a shared comment list for an article screen, falling back to the first
 * sample post when no post is given.
 */
using System.Collections.Generic;
using Acr.UserDialogs;
using FFImageLoading.Forms;
using Plugin.Media.Abstractions;
using Plugin.Share;
using Plugin.Share.Abstractions;
using Xamarin.Forms;

namespace CalneFen
{
    public class ArticleViewModel
    {
        public Post Post { get; private set; }
        /// <summary>
        /// Returns the shared SampleData list, so it holds the same comments whatever post is
        /// shown.
        /// </summary>
        public List<Message> Comments { get { return SampleData.Comments; } }

        #region Constructor
        /// <summary>
        /// Needs SampleData.Posts to hold at least one post, or indexing [0] throws.
        /// </summary>
        public ArticleViewModel() : this(SampleData.Posts[0])
        {
        }

        public ArticleViewModel(Post post)
        {
            Post = post;
        }
        #endregion
    }
}
