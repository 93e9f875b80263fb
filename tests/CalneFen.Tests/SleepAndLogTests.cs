using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Text;
using Acr.UserDialogs;
using Android.App;
using Newtonsoft.Json.Linq;
using Plugin.PushNotification;
using Plugin.Share;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace CalneFen.Tests
{
    /// <summary>
    /// Issue 15: sleep and resume with a chat notification, sending the log, and the how-to videos.
    /// </summary>
    public class SleepAndLogTests
    {
        /// <summary>
        /// Paused, the app stops its heartbeat and sends each child positionupdates level 0; a chat push then shows the
        /// local chat notification naming the child (with the chat sound) and is confirmed. Resumed, the heartbeat runs
        /// again, the pending notification opens the child's chat, and the chat sent meanwhile without a push is
        /// downloaded and announced to the menu as the child's NewChatsAvailable.
        /// </summary>
        [Fact]
        public void SleepThenResumeOpensThePendingChat()
        {
            AppProcess.Run(SleepThenResume);
        }

        static void SleepThenResume()
        {
            var family = Family.Start();
            var announced = new List<int>();
            MessagingCenter.Subscribe<object, int>(announced, "NewChatsAvailable", (s, id) => announced.Add(id));
            int Watching() => family.State("outbox").Count(o => o.Value<int>("to") == family.Child
                && (string)o.SelectToken("payload.body.event") == "positionupdates" && o.SelectToken("payload.body.level").Value<int>() == 0);
            var watching = Watching();

            ActivityThread.Pause();
            Assert.True(Launcher.MainLoop.RunUntil(() => !HeartBeat.IsRunning && Watching() == watching + 1, Family.Wait));

            WatchSendsText(family, "Hello");
            var push = (JObject)family.State("outbox").Last(o => o.Value<int>("to") == family.Parent)["payload"];
            push["notification"] = 7;
            CrossPushNotification.Deliver(push.ToObject<Dictionary<string, object>>());
            var notifications = (NotificationManager)Android.App.Application.Context.GetSystemService(Android.App.Application.NotificationService);
            Assert.True(Launcher.MainLoop.RunUntil(() => family.State("confirmations").Any(c => c.Value<int>("notification") == 7), Family.Wait));
            var shown = notifications.Posted.Last();
            Assert.Equal((AppResources.NewChattitle, string.Format(AppResources.NewChatdescription, Family.ChildName)), (shown.ContentTitle, shown.ContentText));
            Assert.EndsWith("/raw/newmessage", shown.Sound.ToString());

            var later = WatchSendsText(family, "Are you there?");
            ActivityThread.Resume();
            Assert.True(Launcher.MainLoop.RunUntil(() => HeartBeat.IsRunning && (Launcher.PageInFront as ChatMessagesList)?.CustomerId == family.Child
                && announced.Contains(family.Child), Family.Wait), "front: " + Launcher.PageInFront);
            Assert.Equal(later, Db.Instance.GetLastMessageId(family.Parent));
            family.Stop();
        }

        /// <summary>
        /// The version label opens the log page; Send zips the app's whole file log and sends it (/file/savefile), and
        /// SendLogSuccess shows.
        /// </summary>
        [Fact]
        public void SendLogSendsTheWholeLogFile()
        {
            AppProcess.Run(SendLog);
        }

        static void SendLog()
        {
            var family = Family.Start();
            var label = ((MainMenu)Family.Root.Master).FindByName<Label>("versioninfo");
            ((TapGestureRecognizer)label.GestureRecognizers.Single()).SendTapped(label);
            Assert.True(Launcher.MainLoop.RunUntil(() => Launcher.PageInFront is LogOutputView, Family.Wait), "front: " + Launcher.PageInFront);

            ((IButtonController)Launcher.PageInFront.FindByName<Button>("PrimaryActionButton")).SendClicked();
            Assert.True(Launcher.MainLoop.RunUntil(() => Family.Dialogs().Any(d => d.Message == AppResources.SendLogSuccess), Family.Wait));
            var sent = (JObject)family.State("logs").Single();
            Assert.Equal(("log", family.Phone), ((string)sent["category"], (int)sent["deviceid"]));
            string log;
            using (var zip = new ZipArchive(new MemoryStream(Convert.FromBase64String((string)sent["filedata"]))))
            using (var reader = new StreamReader(zip.GetEntry("Log.txt").Open()))
                log = reader.ReadToEnd().TrimEnd();
            Assert.True(log.Split('\n').Length > 1, log);
            Assert.StartsWith(log, File.ReadAllText(Path.Combine(AppSettings.LogFilePath, "belnotia.log")));
            family.Stop();
        }

        /// <summary>
        /// The how-to videos page (menu) lists the videos of the app's playlist with title, description and thumbnail;
        /// tapping one opens its watch address, and the page's manual button the manual's address.
        /// </summary>
        [Fact]
        public void HowToVideosOpenTheVideoAndTheManual()
        {
            AppProcess.Run(HowToVideos);
        }

        static void HowToVideos()
        {
            var family = Family.Start();
            AppSettings.YoutubeHost = family.Backend;
            using (var http = new HttpClient())
            {
                var body = Newtonsoft.Json.JsonConvert.SerializeObject(new { playlistId = YoutubeViewModel.PlaylistId, videoId = "pAir1ng", title = "Pairing the watch", description = "Scan the code on the watch." });
                http.PostAsync(family.Backend + "/stub/video", new StringContent(body, Encoding.UTF8, "application/json")).GetAwaiter().GetResult().EnsureSuccessStatusCode();
            }

            var menu = ((MainMenu)Family.Root.Master).FindByName<ListView>("sampleListView");
            menu.SelectedItem = ((IEnumerable<SampleGroup>)menu.ItemsSource).SelectMany(g => g).Single(s => s.PageType == typeof(YoutubeViewPage));
            Assert.True(Launcher.MainLoop.RunUntil(() => (Launcher.PageInFront as YoutubeViewPage)?.ViewModel.YoutubeItems.Any() == true, Family.Wait), "front: " + Launcher.PageInFront);
            var page = (YoutubeViewPage)Launcher.PageInFront;
            var video = page.ViewModel.YoutubeItems.Single();
            Assert.Equal(("pAir1ng", "Pairing the watch", "Scan the code on the watch."), (video.VideoId, video.Title, video.Description));
            Assert.Contains("pAir1ng", video.HighThumbnailUrl);

            page.FindByName<ListView>("list").NotifyRowTapped(0);
            var language = Languages.GetLanguageOrDefault(CultureInfo.CurrentUICulture.TwoLetterISOLanguageName).ToLower();
            Assert.Equal("https://www.youtube.com/watch?v=pAir1ng&hl=" + language, Family.OpenedUrls().Last());

            ((IButtonController)((StackLayout)page.Content).Children.OfType<Button>().Single()).SendClicked();
            Assert.Equal("https://www.vendor.example/" + language + "_" + language.ToUpper() + "/manual?utm_campaign=App&utm_medium=InApp&utm_source=Browser&", Family.OpenedUrls().Last());
            family.Stop();
        }

        /// <summary>A text chat from the watch to the parent through the watch's routes; returns the backend's chat id.</summary>
        static int WatchSendsText(Family family, string text)
        {
            var put = family.Post("/DEV/index.php/watch/chat/put", new
            {
                belnotiaid = family.Watch, fromcustomerid = family.Child, tocustomerid = family.Parent, chatgroupid = 0,
                message = text, messagetype = "text", sestoken = family.WatchLogin()
            });
            Assert.Equal(Web.OK, (string)put["status"]);
            return JArray.Parse((string)put["value"])[0].Value<int>("chatid");
        }


    }
}
