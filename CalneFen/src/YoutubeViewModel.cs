using System;
using System.Collections.ObjectModel;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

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
    /// The how-to videos page: its title and the list of videos, the items of the app's YouTube
    /// playlist as the YouTube Data API (v3, playlistItems) lists them.
    /// </summary>
    public class YoutubeViewModel : ViewModelBase
    {
        static readonly XLog.Logger Log = XLog.LogManager.Default.GetLogger("YoutubeViewModel");

        public const string PlaylistId = "YOUR-YOUTUBE-PLAYLIST-ID";
        public const string ApiKey = "YOUR-GOOGLE-API-KEY";

        string _title;
        public string Title
        {
            get { return _title; }
            set { _title = value; RaisePropertyChanged(nameof(Title)); }
        }

        public ObservableCollection<YoutubeItem> YoutubeItems { get; } = new ObservableCollection<YoutubeItem>();

        /// <summary>
        /// Loads the video list (title, description, high thumbnail and video id of each item).
        /// The version is not used by the list.
        /// </summary>
        public async Task InitDataAsync(string version)
        {
            try
            {
                using (var client = new HttpClient())
                {
                    var json = JObject.Parse(await client.GetStringAsync(
                        $"{AppSettings.YoutubeHost}/youtube/v3/playlistItems?part=snippet&maxResults=50&playlistId={PlaylistId}&key={ApiKey}"));
                    YoutubeItems.Clear();
                    foreach (var item in json["items"])
                    {
                        var snippet = item["snippet"];
                        YoutubeItems.Add(new YoutubeItem
                        {
                            VideoId = (string)snippet.SelectToken("resourceId.videoId"),
                            Title = (string)snippet["title"],
                            Description = (string)snippet["description"],
                            HighThumbnailUrl = (string)snippet.SelectToken("thumbnails.high.url")
                        });
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error("Could not load the videos: " + e.Message);
            }
        }
    }
}
