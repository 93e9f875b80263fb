using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace CalneFen
{
    public class YoutubeItem
    {
        public string VideoId { get; set; }
        public string Title { get; set; }
        public string HighThumbnailUrl { get; set; }
        public string Description { get; set; }
    }

    /// <summary>
    /// The how-to videos page: its title and the list of videos.
    /// </summary>
    public class YoutubeViewModel : ViewModelBase
    {
        string _title;
        public string Title
        {
            get { return _title; }
            set { _title = value; RaisePropertyChanged(nameof(Title)); }
        }

        public ObservableCollection<YoutubeItem> YoutubeItems { get; } = new ObservableCollection<YoutubeItem>();

        /// <summary>
        /// Loads the video list for the given app version. Where the list comes from is not known
        /// yet, so it stays empty.
        /// </summary>
        public Task InitDataAsync(string version)
        {
            return Task.CompletedTask;
        }
    }
}
