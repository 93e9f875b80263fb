using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Media;
using Mapsui.Projection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Plugin.PushNotification;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace CalneFen.Tests
{
    /// <summary>
    /// Issue 10: the main menu (the child's row and the menu's entries), the map with "refresh location" and the watch's
    /// position, the SOS alarm and the battery levels. The watch is played through the backend's watch routes; what the
    /// backend would push to the phone (its outbox) is delivered through the push plugin.
    /// </summary>
    public class MenuTests
    {
        [Fact]
        public void TheMenuShowsTheChildAndOpensItsPages() => AppProcess.Run(RowsAndEntries);

        [Fact]
        public void RefreshLocationAsksTheWatchAndItsPositionMovesTheMarker() => AppProcess.Run(RefreshAndPosition);

        [Fact]
        public void AnSosOpensTheMapOnTheChildWithAlarmAndAlert() => AppProcess.Run(Sos);

        [Fact]
        public void AnSosWhileTheAppStartsOpensTheMapOnItsPosition() => AppProcess.Run(SosAtStart);

        [Fact]
        public void BatteryLevelsAreAskedAndShownOnTheChildsRow() => AppProcess.Run(Battery);

        static void RowsAndEntries()
        {
            var family = Family.Start(secondChild: true);
            var loop = Launcher.MainLoop;
            var menu = (MainMenu)Family.Root.Master;
            // One row per child, mirrored: the first through the left template, the second through the right one.
            var rows = Rows(menu);
            Assert.Equal(new[] { (typeof(KidsLeftTemplate), Family.ChildName, family.Child), (typeof(KidsRightTemplate), Family.ChildName2, family.Child2) },
                rows.Select(r => (r.GetType(), ((MissionControlListItem)r.BindingContext).Name, ((MissionControlListItem)r.BindingContext).CustomerId)));
            var row = rows[0];
            var kid = (MissionControlListItem)row.BindingContext;
            Assert.Equal(Db.Instance.GetRegistration(family.Child).Avatar, kid.Image);
            Assert.Equal("battery_unknown", BatteryIcon(row));
            // No new chats: the row's chat badge fades out.
            Assert.True(loop.RunUntil(() => row.FindByName<Badge>("newMessageNotification").Opacity == 0, Family.Wait));
            // The watch's SIM has no credit (the backend's balance starts at 0): the out-of-credit badge and alert.
            Assert.True(loop.RunUntil(() => kid.IsOutOfCredits, Family.Wait));
            Assert.True(row.FindByName<Badge>("outOfCreditsNotification").IsVisible);
            Assert.Contains(Family.Dialogs(), d => d.Message == string.Format(AppResources.Recharge, Family.ChildName));

            Tap(row, "sendchat");
            Assert.True(loop.RunUntil(() => (Launcher.PageInFront as ChatMessagesList)?.CustomerId == family.Child, Family.Wait), "front: " + Launcher.PageInFront);
            Tap(row, "simcard");
            Assert.True(loop.RunUntil(() => (Launcher.PageInFront as Simcard)?.CustomerId == family.Child, Family.Wait), "front: " + Launcher.PageInFront);
            Tap(row, "photo");
            Assert.True(loop.RunUntil(() => Launcher.PageInFront is ProfileChildPage, Family.Wait), "front: " + Launcher.PageInFront);
            Tap(row, "checklocation");
            Assert.True(loop.RunUntil(() => (Launcher.PageInFront as MissionControl)?.BindingContext is MissionControlViewModel map && map.CustomerId == family.Child, Family.Wait), "front: " + Launcher.PageInFront);

            // The menu's entries: the app's own pages that nothing else opens.
            var samples = Samples(menu);
            Assert.Equal(new[]
            {
                (AppResources.Profile, typeof(ProfilePage)), (AppResources.SchoolMode, typeof(CalendarPage)),
                (AppResources.RegisterBelnotia, typeof(Register)), (AppResources.HowToVideos, typeof(YoutubeViewPage)),
                (AppResources.Manual, typeof(About)),
            }, samples.Select(s => (s.Name, s.PageType)));
            foreach (var sample in samples)
            {
                Choose(menu, sample.PageType);
                if (Family.Root.Navigation.ModalStack.Count > 0)
                    Family.Root.Navigation.PopModalAsync();
            }

            // The version label opens the log.
            var version = menu.FindByName<Label>("versioninfo");
            Assert.Equal(family.Parent + " - " + App.AppVersion, version.Text);
            ((TapGestureRecognizer)version.GestureRecognizers.Single()).SendTapped(version);
            Assert.True(loop.RunUntil(() => Launcher.PageInFront is LogOutputView, Family.Wait), "front: " + Launcher.PageInFront);
        }

        static void RefreshAndPosition()
        {
            var family = Family.Register();
            // Home lies west of Greenwich.
            var address = Db.Instance.GetAddress();
            (address.Latitude, address.Longitude) = (51.5m, -0.12m);
            Db.Instance.SaveAddress(address);
            family.StartApp();
            var loop = Launcher.MainLoop;
            var page = (MissionControl)Launcher.PageInFront;
            var model = (MissionControlViewModel)page.BindingContext;
            var map = page.FindByName<CustomMap>("map");
            var refresh = page.FindByName<RoundButton>("refreshLocation");
            var progress = page.FindByName<CircularProgressControl>("progressControl");
            // No position of the child yet: the map shows home.
            var home = SphericalMercator.FromLonLat(-0.12, 51.5);
            Assert.Equal((home.X, home.Y), (map.Map.Viewport.Center.X, map.Map.Viewport.Center.Y));
            Assert.Empty(map.KidsWhereAbouts);

            // Refresh: the watch is asked for positions (level 5).
            Click(refresh);
            Assert.True(loop.RunUntil(() => Sent(family, "positionupdates").Count == 1, Family.Wait));
            var asked = Sent(family, "positionupdates").Single();
            Assert.Equal((family.Child, family.Parent, 5), ((int)asked["to"], (int)asked["from"], (int)asked["level"]));
            Assert.True(progress.IsVisible);
            Assert.False(refresh.IsEnabled);
            Assert.True(model.NofixVisible);

            // The watch does not answer. The progress's one-second ticks run on; instead of waiting out its 60 s,
            // its start is set a minute back: the next tick ends it with the "not online" alert.
            typeof(MissionControl).GetField("_startTimeUpdate", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(page, DateTime.Now.AddSeconds(-61));
            Assert.True(loop.RunUntil(() => Family.Dialogs().Any(d => d.Message == AppResources.notonline), Family.Wait));
            Assert.False(progress.IsVisible);
            Assert.True(refresh.IsEnabled);
            Assert.Single(Sent(family, "positionupdates"));

            // Again, and now the watch sends its position.
            Click(refresh);
            Assert.True(loop.RunUntil(() => Sent(family, "positionupdates").Count == 2, Family.Wait));
            var now = AndroidTime.To(DateTime.UtcNow);
            FromWatch(family, new { @event = "positionupdate", from = family.Child, latitude = 52.1, longitude = 5.13, accuracy = 25.0, timeutc = now });
            var there = SphericalMercator.FromLonLat(5.13f, 52.1f);
            Assert.True(loop.RunUntil(() => map.Map.Viewport.Center.X == there.X && map.Map.Viewport.Center.Y == there.Y, Family.Wait));
            var marker = map.KidsWhereAbouts.Single();
            Assert.Equal((family.Child, 52.1f, 5.13f), (marker.CustomerId, marker.Location.Latitude, marker.Location.Longitude));
            var stored = Db.Instance.GetLastPosition(family.Child);
            Assert.Equal((52.1f, 5.13f, 25f, now), (stored.Latitude, stored.Longitude, stored.Accuracy, stored.Timestamp));
            Assert.True(loop.RunUntil(() => Enumerable.Range(0, 10).Any(s => model.Title == string.Format(AppResources.LastupdatedSeconds, s)), Family.Wait), model.Title);
            Assert.Null(HeartBeat.GetTimerSubscriptionByName("positionupdate"));
            Assert.False(model.NofixVisible);

            // Leaving the map: the watch may stop sending (level 0).
            Choose((MainMenu)Family.Root.Master, typeof(ProfilePage));
            Assert.True(loop.RunUntil(() => Sent(family, "positionupdates").Count == 3, Family.Wait));
            Assert.Equal(0, (int)Sent(family, "positionupdates").Last()["level"]);

            // The round button's renderer taken for another button shows that one's image; a button without one shows none.
            var renderer = (PridaRen.RoundButtonRenderer)Platform.GetRenderer(refresh);
            var native = (Android.Widget.ImageButton)renderer.Control;
            Assert.True(loop.RunUntil(() => native.ImageBitmap != null, Family.Wait));
            var shown = native.ImageBitmap;
            renderer.SetElement(new RoundButton { Image = "check_location" });
            Assert.True(loop.RunUntil(() => native.ImageBitmap != shown, Family.Wait));
            ((RoundButton)renderer.Element).Image = null;
            Assert.True(loop.RunUntil(() => native.ImageBitmap == null, Family.Wait));
        }

        static void Sos()
        {
            var family = Family.Start();
            var loop = Launcher.MainLoop;
            // The parent reads the manual when the watch raises an SOS.
            Choose((MainMenu)Family.Root.Master, typeof(About));
            var now = AndroidTime.To(DateTime.UtcNow);
            // West of Greenwich.
            FromWatch(family, new { @event = "SOS", from = family.Child, latitude = 51.48, longitude = -3.18, accuracy = 10.0, timeutc = now });

            Assert.True(MapOn(family, 51.48f, -3.18f), "front: " + Launcher.PageInFront);
            Assert.Contains(MediaPlayer.Played, p => System.IO.Path.GetFileName(p).StartsWith("siren.mp3@"));
            Assert.Contains(Family.Dialogs(), d => d.Title == AppResources.SOStitle && d.Message == string.Format(AppResources.SOSdescription, Family.ChildName));
        }

        /// <summary>The watch's SOS reaches the phone before the menu and map are made: the map then opens on its position.</summary>
        static void SosAtStart()
        {
            var family = Family.Register();
            var sos = WatchSends(family, new { @event = "SOS", from = family.Child, latitude = 52.08, longitude = 5.11, accuracy = 10.0, timeutc = AndroidTime.To(DateTime.UtcNow) });
            Launcher.Start(typeof(PridaRen.MainApplication).Assembly);
            Assert.True(Launcher.MainLoop.RunUntil(() => Launcher.PageInFront is Loading, Family.Wait), "front: " + Launcher.PageInFront);

            CrossPushNotification.Deliver(sos);

            Assert.True(MapOn(family, 52.08f, 5.11f), "front: " + Launcher.PageInFront);
            Assert.Contains(Family.Dialogs(), d => d.Title == AppResources.SOStitle);
        }

        /// <summary>Runs until the map of the child is in front with its marker at that position.</summary>
        static bool MapOn(Family family, float latitude, float longitude)
        {
            return Launcher.MainLoop.RunUntil(() => Launcher.PageInFront is MissionControl page && ((MissionControlViewModel)page.BindingContext).CustomerId == family.Child
                && page.FindByName<CustomMap>("map").KidsWhereAbouts.Any(k => k.CustomerId == family.Child && k.Location.Latitude == latitude && k.Location.Longitude == longitude), Family.Wait);
        }

        static void Battery()
        {
            var family = Family.Start();
            var loop = Launcher.MainLoop;
            var row = Rows((MainMenu)Family.Root.Master).Single();
            // The menu asked for the levels when it appeared.
            Assert.True(loop.RunUntil(() => Sent(family, "batterymonitoring").Count == 1, Family.Wait));

            Tap(row, "battery");
            Assert.True(loop.RunUntil(() => Sent(family, "batterymonitoring").Count == 2, Family.Wait));
            // The 900 s timer: its subscription's message, as HeartBeat sends it when the subscription is due.
            Assert.Equal(15 * 60, HeartBeat.GetTimerSubscriptionByName("UpdateBattery").Interval);
            MessagingCenter.Send<object>(new object(), "UpdateBattery");
            Assert.True(loop.RunUntil(() => Sent(family, "batterymonitoring").Count == 3, Family.Wait));
            Assert.All(Sent(family, "batterymonitoring"), m => Assert.Equal((family.Child, family.Parent, 5), ((int)m["to"], (int)m["from"], (int)m["level"])));

            // The watch answers: 55 %, then charging.
            FromWatch(family, new { @event = "batterylevel", from = family.Child, level = 55, charging = false });
            Assert.True(loop.RunUntil(() => BatteryIcon(row) == "battery_60", Family.Wait), BatteryIcon(row));
            FromWatch(family, new { @event = "batterylevel", from = family.Child, level = 55, charging = true });
            Assert.True(loop.RunUntil(() => BatteryIcon(row) == "battery_charging", Family.Wait), BatteryIcon(row));
        }

        /// <summary>The children's rows in the menu.</summary>
        static List<ViewCell> Rows(MainMenu menu)
        {
            return ((ITemplatedItemsView<Cell>)menu.FindByName<ListView>("list")).TemplatedItems.OfType<ViewCell>().ToList();
        }

        /// <summary>A tap on the round button: its renderer's native button is clicked.</summary>
        static void Click(RoundButton button)
        {
            Assert.True(((ViewRenderer)Platform.GetRenderer(button)).Control.PerformClick());
        }

        static string BatteryIcon(ViewCell row)
        {
            return ((FileImageSource)row.FindByName<UXDivers.Artina.Shared.CircleImage>("battery").Source).File;
        }

        static void Tap(ViewCell row, string name)
        {
            var view = row.FindByName<View>(name);
            ((TapGestureRecognizer)view.GestureRecognizers.Single()).SendTapped(view);
        }

        static List<Sample> Samples(MainMenu menu)
        {
            return ((IEnumerable<SampleGroup>)menu.FindByName<ListView>("sampleListView").ItemsSource).SelectMany(g => g).ToList();
        }

        /// <summary>Chooses the menu's entry for that page; the page comes to the front.</summary>
        static void Choose(MainMenu menu, Type page)
        {
            menu.FindByName<ListView>("sampleListView").SelectedItem = Samples(menu).Single(s => s.PageType == page);
            Assert.True(Launcher.MainLoop.RunUntil(() => Launcher.PageInFront?.GetType() == page, Family.Wait), page + " front: " + Launcher.PageInFront);
        }

        /// <summary>The messages of that event the phone sent to the watch (/message/send, kept in the backend's outbox).</summary>
        static List<JToken> Sent(Family family, string @event)
        {
            return family.State("outbox").Select(o => o["payload"]["body"]).Where(m => (string)m["event"] == @event).ToList();
        }

        /// <summary>The watch sends a direct message to the parent (/message/send); the backend's push reaches the phone.</summary>
        internal static void FromWatch(Family family, object message)
        {
            CrossPushNotification.Deliver(WatchSends(family, message));
        }

        /// <summary>The watch sends a direct message to the parent (/message/send); returns the backend's push for the phone.</summary>
        static Dictionary<string, object> WatchSends(Family family, object message)
        {
            var sent = family.Post("/DEV/index.php/watch/message/send", new { id = family.Parent, message = JsonConvert.SerializeObject(message), level = "individual", sestoken = family.WatchLogin() });
            Assert.Equal(Web.OK, (string)sent["status"]);
            var push = (JObject)family.State("outbox").Last(o => (int)o["to"] == family.Parent)["payload"];
            return push.ToObject<Dictionary<string, object>>();
        }

    }
}
