using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Acr.UserDialogs;
using Android.Media;
using MotionEvent = Android.Views.MotionEvent;
using MotionEventActions = Android.Views.MotionEventActions;
using Newtonsoft.Json.Linq;
using Plugin.PushNotification;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace CalneFen.Tests
{
    /// <summary>
    /// Issue 11: chatting with the child's watch from the child's row on the main menu: text, doodle and voice sent from
    /// ChatMessagesList, and a doodle from the watch arriving by the "new chat" push (with the row's badge) or by the poll.
    /// </summary>
    public class ChatTests
    {
        [Fact]
        public void SendText() => AppProcess.Run(SendTextBody);

        [Fact]
        public void SendDoodle() => AppProcess.Run(SendDoodleBody);

        [Fact]
        public void SendAndPlayVoice() => AppProcess.Run(SendAndPlayVoiceBody);

        [Fact]
        public void ReceiveFromTheWatchByPush() => AppProcess.Run(ReceiveByPushBody);

        [Fact]
        public void ReceiveFromTheWatchByPoll() => AppProcess.Run(ReceiveByPollBody);

        /// <summary>A draft doodle is discarded (DiscardCurrent) for the text panel; the typed text goes to the watch.</summary>
        static void SendTextBody()
        {
            var family = Family.Start();
            var chat = OpenChat(family);
            Toolbar(chat, AppResources.NewDoodle);
            var text = (ChatNewTextMessageItemTemplate)Toolbar(chat, AppResources.NewText);
            Assert.Contains(Family.Dialogs(), d => d.Message == AppResources.DiscardCurrent);

            text.FindByName<Editor>("text").Text = "Dinner at six";
            Send(chat, text.FindByName<Button>("btnSend"));

            var sent = (JObject)family.State("chats").Single();
            AssertSent(family, sent, "text", "Dinner at six");
            var saved = Db.Instance.GetNewChats(family.Child, 0).Single();
            Assert.Equal(sent.Value<int>("id"), saved.MessageId);
            Assert.Equal(AndroidTime.From(sent.Value<long>("timestamp")), DateTime.SpecifyKind(saved.TimeStamp, DateTimeKind.Utc));
            var shown = Rows(chat).Single();
            Assert.Equal((ChatProcessing.MessageType.TEXT, "Piet", "Dinner at six"), (shown.MessageType, shown.FromName, shown.Message));

            // Pulling the list down loads older history: the list is not scrolled to the end for it.
            var list = chat.FindByName<ListView>("chatMessagesListView");
            Launcher.MainLoop.RunFor(TimeSpan.FromSeconds(1.5));
            var scrolls = 0;
            ((IListViewController)list).ScrollToRequested += (sender, e) => scrolls++;
            list.RefreshCommand.Execute(null);
            Launcher.MainLoop.RunFor(TimeSpan.FromSeconds(1.5));
            Assert.Equal(0, scrolls);
        }

        /// <summary>Strokes drawn on the pad (after a Clear) go to the watch compressed in its 320 units; the drawing is cached.</summary>
        static void SendDoodleBody()
        {
            var family = Family.Start();
            var chat = OpenChat(family);
            var doodle = (ChatNewDoodleMessageItemTemplate)Toolbar(chat, AppResources.NewDoodle);
            Draw(doodle, (10, 10), (50, 50));
            Send(chat, doodle.FindByName<Button>("BtnClear"));
            doodle = (ChatNewDoodleMessageItemTemplate)Panel(chat).Children.Single();
            Draw(doodle, (30, 30), (150, 90), (300, 200), (450, 450));
            Send(chat, doodle.FindByName<Button>("btnSend"));

            var sent = (JObject)family.State("chats").Single();
            AssertSent(family, sent, "visual", null);
            var points = Encoding.UTF8.GetString(ChatProcessing.UncompressString(sent.Value<string>("message"))).Split(';');
            Assert.Equal(1, points.Count(p => p == "NEW"));
            var xy = points.Where(p => p.Contains(':')).Select(p => p.Split(':')).ToList();
            Assert.Equal(4, xy.Count);
            Assert.All(xy, p => Assert.InRange(float.Parse(p[0], System.Globalization.CultureInfo.InvariantCulture), 0f, 320f));
            var density = Android.App.Application.Context.Resources.DisplayMetrics.Density;
            Assert.Equal(450f * 320f / (density * 200f), float.Parse(xy.Last()[1], System.Globalization.CultureInfo.InvariantCulture), 1);
            var saved = Db.Instance.GetChats(family.Child, 0, 10).Single();
            Assert.Equal((sent.Value<int>("id"), ChatProcessing.MessageType.VISUAL), (saved.MessageId, saved.MessageType));
            Assert.True(Drawn(saved.CacheImage) > 0);
            var shown = Rows(chat).Single();
            Assert.Equal((ChatProcessing.MessageType.VISUAL, "Piet"), (shown.MessageType, shown.FromName));
            Assert.Equal(saved.CacheImage, shown.CacheImage);

            // A pad made without an element, as its constructor allows, starts empty and takes points.
            var own = new PridaRen.SignaturePad_android(Android.App.Application.Context, null);
            Assert.True(own.IsEmpty());
            own.AddPoint(new TimedPoint(10, 10));
        }

        /// <summary>Record starts and stops the recorder; the recording plays back, goes to the watch and plays from its row.</summary>
        static void SendAndPlayVoiceBody()
        {
            var family = Family.Start();
            var chat = OpenChat(family);
            var voice = (ChatNewVoiceMessageItemTemplate)Toolbar(chat, AppResources.NewSoundbite);
            var record = voice.FindByName<Button>("btnRecord");
            MediaRecorder.Microphone = new byte[] { 0, 0, 0, 24, 102, 116, 121, 112, 77, 52, 65, 32 };
            ((IButtonController)record).SendClicked();
            Assert.Equal(AppResources.StopRecording, record.Text);
            Send(chat, record);

            var file = MediaPlayer.Played.Last();
            Assert.EndsWith("voice.mp4", file);
            var sent = (JObject)family.State("chats").Single();
            AssertSent(family, sent, "voice", Convert.ToBase64String(MediaRecorder.Microphone));
            var saved = Db.Instance.GetNewChats(family.Child, 0).Single();
            Assert.Equal((sent.Value<int>("id"), ChatProcessing.MessageType.VOICE), (saved.MessageId, saved.MessageType));
            Assert.Equal(Convert.ToBase64String(MediaRecorder.Microphone), saved.Message);
            var shown = Rows(chat).Single();
            Assert.Equal((ChatProcessing.MessageType.VOICE, "Piet"), (shown.MessageType, shown.FromName));

            File.WriteAllBytes(file, new byte[0]);
            var played = MediaPlayer.Played.Count;
            var play = Cells(chat).Single().FindByName<Button>("playButton");
            Assert.True(play.IsVisible);
            ((IButtonController)play).SendClicked();
            Assert.Equal(played + 1, MediaPlayer.Played.Count);
            Assert.Equal(MediaRecorder.Microphone, File.ReadAllBytes(MediaPlayer.Played.Last()));

            // The clip played over the recording's playback, once ended, and one stopped by leaving the chat (for the
            // manual), give back the speaker and mode they forced.
            var audio = (AudioManager)Android.App.Application.Context.GetSystemService(Android.Content.Context.AudioService);
            MediaPlayer.FinishPlayback();
            Assert.Equal((false, Mode.Normal), (audio.SpeakerphoneOn, audio.Mode));
            ((IButtonController)play).SendClicked();
            Assert.Equal((true, Mode.InCall), (audio.SpeakerphoneOn, audio.Mode));
            var entries = ((MainMenu)Family.Root.Master).FindByName<ListView>("sampleListView");
            entries.SelectedItem = ((IEnumerable<SampleGroup>)entries.ItemsSource).SelectMany(g => g).Single(s => s.PageType == typeof(About));
            Assert.True(Launcher.MainLoop.RunUntil(() => Launcher.PageInFront is About, Family.Wait));
            Assert.Equal((false, Mode.Normal), (audio.SpeakerphoneOn, audio.Mode));
        }

        /// <summary>
        /// A doodle the watch sends arrives by the "new chat" push while the map is in front: asked about ("Later"), the
        /// child's row shows the new-message badge; opening the chat from the row shows the doodle drawn and clears the badge.
        /// </summary>
        static void ReceiveByPushBody()
        {
            var family = Family.Start();
            CrossPushNotification.Current.NotificationHandler ??= PushNotificationsListener.Instance;
            var chatId = WatchSendsDoodle(family);
            var push = (JObject)family.State("outbox").Last(o => o.Value<int>("to") == family.Parent);
            UserDialogs.ConfirmAnswer = false;

            CrossPushNotification.Deliver(((JObject)push["payload"]).ToObject<Dictionary<string, object>>());

            Assert.True(Launcher.MainLoop.RunUntil(() => Row(family).HasNewChats, Family.Wait));
            Assert.Contains(Family.Dialogs(), d => d.Message == string.Format(AppResources.NewChatdescription, Family.ChildName));
            var saved = Db.Instance.GetChats(family.Child, 0, 10).Single();
            Assert.Equal((chatId, ChatProcessing.MessageType.VISUAL, (long)family.Child), (saved.MessageId, saved.MessageType, saved.FromCustomerId));
            Assert.True(Drawn(saved.CacheImage) > 0);

            var chat = OpenChat(family);
            Assert.False(Row(family).HasNewChats);
            var shown = Rows(chat).Single();
            Assert.Equal((chatId, Family.ChildName), (shown.MessageId, shown.FromName));
            Assert.Equal(saved.CacheImage, shown.CacheImage);
        }

        /// <summary>With the child's chat open, the 120 s poll ("UpdateChats") fetches what the watch sent and the list shows it.</summary>
        static void ReceiveByPollBody()
        {
            var family = Family.Start();
            var chat = OpenChat(family);
            var chatId = WatchSendsDoodle(family);

            MessagingCenter.Send<object>(new object(), "UpdateChats");

            Assert.True(Launcher.MainLoop.RunUntil(() => Rows(chat).Any(), Family.Wait));
            var shown = Rows(chat).Single();
            Assert.Equal((chatId, ChatProcessing.MessageType.VISUAL, Family.ChildName), (shown.MessageId, shown.MessageType, shown.FromName));
            Assert.True(Drawn(Db.Instance.GetChats(family.Child, 0, 10).Single().CacheImage) > 0);
        }

        /// <summary>The watch's doodle (two strokes, watch units) through its own routes; returns the backend's chat id.</summary>
        static int WatchSendsDoodle(Family family)
        {
            var message = ChatProcessing.Compress(Encoding.UTF8.GetBytes("NEW;20:20:1000;160:100:1100;300:40:1200;NEW;40:300:2000;280:280:2100;"));
            var put = family.Post("/DEV/index.php/watch/chat/put", new
            {
                belnotiaid = family.Watch, fromcustomerid = family.Child, tocustomerid = family.Parent, chatgroupid = 0,
                message, messagetype = "visual", sestoken = family.WatchLogin()
            });
            Assert.Equal(Web.OK, (string)put["status"]);
            return JArray.Parse((string)put["value"])[0].Value<int>("chatid");
        }

        static void AssertSent(Family family, JObject sent, string type, string message)
        {
            Assert.Equal((type, family.Parent, family.Child, family.Phone), (sent.Value<string>("messagetype"), sent.Value<int>("fromcustomerid"), sent.Value<int>("tocustomerid"), sent.Value<int>("belnotiaid")));
            if (message != null)
                Assert.Equal(message, sent.Value<string>("message"));
        }

        /// <summary>The tap on the row's chat icon; runs until the child's ChatMessagesList is in front.</summary>
        static ChatMessagesList OpenChat(Family family)
        {
            var menu = (MainMenu)Family.Root.Master;
            var cell = ((ITemplatedItemsView<Cell>)menu.FindByName<ListView>("list")).TemplatedItems.OfType<ViewCell>()
                .Single(c => ((MissionControlListItem)c.BindingContext).CustomerId == family.Child);
            var icon = cell.View.FindByName<View>("sendchat");
            ((TapGestureRecognizer)icon.GestureRecognizers.Single()).SendTapped(icon);
            Assert.True(Launcher.MainLoop.RunUntil(() => (Launcher.PageInFront as ChatMessagesList)?.CustomerId == family.Child, Family.Wait));
            return (ChatMessagesList)Launcher.PageInFront;
        }

        static MissionControlListItem Row(Family family) =>
            ((IEnumerable)((MainMenu)Family.Root.Master).FindByName<ListView>("list").ItemsSource).Cast<MissionControlListItem>().Single(i => i.CustomerId == family.Child);

        static StackLayout Panel(ChatMessagesList chat) => chat.FindByName<StackLayout>("newChatPanel");

        /// <summary>A toolbar button; returns the compose panel's editor.</summary>
        static View Toolbar(ChatMessagesList chat, string text)
        {
            chat.ToolbarItems.Single(t => t.Text == text).Command.Execute(null);
            Assert.True(Launcher.MainLoop.RunUntil(() => Panel(chat).Children.Count == 1, Family.Wait));
            return Panel(chat).Children.Single();
        }

        /// <summary>A click on a compose button; runs until the panel closes or shows a new editor.</summary>
        static void Send(ChatMessagesList chat, Button button)
        {
            var editor = Panel(chat).Children.Single();
            ((IButtonController)button).SendClicked();
            Assert.True(Launcher.MainLoop.RunUntil(() => Panel(chat).Children.FirstOrDefault() != editor, Family.Wait));
        }

        /// <summary>One stroke with a finger on the doodle pad (the pad laid out at its requested 200 x 200, as on screen).</summary>
        static void Draw(ChatNewDoodleMessageItemTemplate doodle, params (float X, float Y)[] stroke)
        {
            var pad = doodle.FindByName<SignaturePad>("newdoodle");
            pad.Layout(new Rectangle(0, 0, pad.WidthRequest, pad.HeightRequest));
            var renderer = (PridaRen.SignaturePadRenderer)((Delegate)typeof(SignaturePad)
                .GetField(nameof(SignaturePad.SaveCacheRequested), BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pad)).Target;
            for (var i = 0; i < stroke.Length; i++)
            {
                var action = i == 0 ? MotionEventActions.Down : i == stroke.Length - 1 ? MotionEventActions.Up : MotionEventActions.Move;
                Assert.True(renderer.Control.OnTouchEvent(MotionEvent.Obtain(0, i * 20, action, stroke[i].X, stroke[i].Y, 0)));
            }
        }

        /// <summary>The list's rows: the ChatView items and their cells.</summary>
        static List<ChatView> Rows(ChatMessagesList chat) =>
            ((IEnumerable)chat.FindByName<ListView>("chatMessagesListView").ItemsSource).Cast<ChatView>().ToList();

        static List<Cell> Cells(ChatMessagesList chat) =>
            ((ITemplatedItemsView<Cell>)chat.FindByName<ListView>("chatMessagesListView")).TemplatedItems.ToList();

        /// <summary>The number of drawn (not transparent) pixels of a cached doodle image.</summary>
        static int Drawn(byte[] png)
        {
            using (var bitmap = SkiaSharp.SKBitmap.Decode(png))
                return bitmap.Pixels.Count(p => p.Alpha > 0);
        }

    }
}
