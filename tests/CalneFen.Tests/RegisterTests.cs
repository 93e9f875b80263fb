/*
 * Drives the app's registration wizard end to end against a fresh backend from Family.NewBackend,
 * then checks what was written to the backend tables, the local database and the app settings. One
 * run fills every step correctly; the other makes mistakes that must keep the wizard on its step
 * and leave the backend empty. The helpers share the static _family and _register fields, so each
 * run must create the backend and call OpenRegister before using Step, Photo or Next. Waiting is
 * done by polling the main loop with RunUntil for up to Wait, never by assuming a page is already
 * shown, and the backend is stopped in a finally block whether the asserts pass or not.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Newtonsoft.Json.Linq;
using PridaRen;
using SkiaSharp;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace CalneFen.Tests
{
    /// <summary>
    /// Issue 8: a new user opens Login's "Register" and goes through the wizard: scan the watch, the child, the parent, the
    /// address, submit, the watch set-up steps, close.
    /// </summary>
    public class RegisterTests
    {
        /// <summary>
        /// Upper bound for every RunUntil poll in this class; a condition still false after 30
        /// seconds fails the assert.
        /// </summary>
        static readonly TimeSpan Wait = TimeSpan.FromSeconds(30);
        /// <summary>
        /// The happy path expects a devices row whose uid equals this value and a local
        /// registration keyed by it.
        /// </summary>
        const string Imei = "356000000000001";
        const string Iccid = "8931000000000000001";

        /// <summary>
        /// Static so the parameterless helpers can reach it; each run assigns a new backend before
        /// anything reads it.
        /// </summary>
        static Family _family;
        /// <summary>
        /// Assigned only by OpenRegister; Step, Photo and the Mistakes asserts read it, so they
        /// depend on OpenRegister having run first.
        /// </summary>
        static Register _register;

        static MainLoop Loop => Launcher.MainLoop;

        [Fact]
        public void TheWizardRegistersTheFamilyAndTheMenuListsTheChild() => AppProcess.Run(WholeWizard);

        static void WholeWizard()
        {
            _family = Family.NewBackend();
            Launcher.Start(typeof(MainApplication).Assembly);
            try
            {
                OpenRegister();
                // Taken from Register's children directly, since OpenRegister already waited until
                // the steps were loaded.
                Next(_register.Children.OfType<Intro>().Single());
                var scanning = Step<Scanning>();
                // The scanned text carries both codes; the short run afterwards gives Scanning
                // time to copy the IMEI into its entry.
                Assert.True(ZXing.Net.Mobile.Forms.ZXingScannerView.ShowCode($"IMEI:{Imei};ICCID:{Iccid}"));
                Loop.RunFor(TimeSpan.FromMilliseconds(200));
                Assert.Equal(Imei, scanning.FindByName<Entry>("imei").Text);
                Next(scanning);

                var child = Step<PhotoChild>();
                Photo(child, "avatarchild", AppResources.FromCamera);
                // The cropped photo must have replaced the placeholder avatar.
                Assert.NotEqual(Constants.Image.PlaceHolderAvatar, child.ViewModel.Child.Avatar);
                child.FindByName<Entry>("firstname").Text = "Saar";
                child.FindByName<Entry>("lastname").Text = "Jansen";
                child.FindByName<Picker>("genderPicker").SelectedIndex = 1;
                // Birthday on 3 May, eight years before the current year.
                child.FindByName<DatePicker>("birthday").Date = new DateTime(DateTime.Now.Year - 8, 5, 3);
                Next(child);

                var parent = Step<PhotoParent>();
                // The parent's photo comes from the gallery while the child's came from the
                // camera, so both action-sheet answers are exercised; Mistakes swaps them.
                FillParent(parent, AppResources.FromdGallery);
                var password = parent.FindByName<Entry>("password");
                var hint = parent.FindByName<Label>("passwordHint");
                password.Text = "secret";
                // "secret" has no digit, so the hint asks for one.
                Assert.Equal(AppResources.PasswordAddDigit, hint.Text);
                password.Text = "secret12!xyz";
                // With a digit and a symbol but no capital letter the hint still shows, in its
                // "great, not perfect" form.
                Assert.Equal(AppResources.PasswordGreatNotPerfect, hint.Text);
                password.Text = "Secret12!xyz";
                // Adding a capital letter hides the hint entirely.
                Assert.False(hint.IsVisible);
                parent.FindByName<Entry>("repeatpassword").Text = "Secret12!xyz";
                parent.FindByName<Switch>("acceptTerms").IsToggled = true;
                Next(parent);

                var address = Step<RegisterAddress>();
                address.FindByName<Entry>("searchAddress").Text = "Dorpsstraat";
                address.FindByName<Entry>("searchCity").Text = "Utrecht";
                Click(address.FindByName<Button>("FindButton"));
                // The address search answers asynchronously; the panel with number and postal code
                // appears only once results arrive.
                Assert.True(Loop.RunUntil(() => address.FindByName<StackLayout>("addressPanel").IsVisible, Wait));
                address.FindByName<Entry>("number").Text = "12";
                address.FindByName<Entry>("postalcode").Text = "3511 AB";
                Next(address);

                var submit = Step<SubmitRegistration>();
                Next(submit);
                Next(Step<BeaconSetup>());
                Next(Step<LocationSetup>());
                Next(Step<WifiSetup>());
                // The wizard has finished once Register is no longer in front; the message names
                // the page that is.
                Assert.True(Loop.RunUntil(() => !(Launcher.PageInFront is Register), Wait), "front: " + Launcher.PageInFront);

                var customers = _family.State("customers");
                // Single fails on zero or duplicate rows, so exactly one parent and one child
                // customer must exist.
                var parentRow = customers.Single(c => (string)c["username"] == "els");
                var childRow = customers.Single(c => (string)c["firstname"] == "Saar");
                // Parent and child are told apart by roleid 1 and 2.
                Assert.Equal(1, (int)parentRow["roleid"]);
                Assert.Equal(2, (int)childRow["roleid"]);
                var devices = _family.State("devices");
                // The row with devicetypeid 3 is the one whose id must match AppSettings.DeviceId
                // below.
                var phone = devices.Single(d => (int)d["devicetypeid"] == 3);
                var watch = devices.Single(d => (string)d["uid"] == Imei);
                Assert.Equal((string)childRow["id"], (string)watch["customerid"]);
                Assert.Equal("Dorpsstraat", (string)_family.State("addresses").Single()["street"]);
                var avatars = _family.State("avatars");
                // One avatar per customer: the child's and the parent's.
                Assert.Equal(2, avatars.Count);

                // The local database must hold the same ids the backend assigned.
                var me = Db.Instance.GetParent();
                Assert.Equal((int)parentRow["id"], me.CustomerId);
                Assert.Equal((int)_family.State("addresses").Single()["id"], Db.Instance.GetAddress().AddressId);
                var registration = Db.Instance.GetRegistration(Imei);
                Assert.Equal((int)childRow["id"], registration.ChildId);
                Assert.Equal((int)watch["id"], registration.BelnotiaId);
                Assert.Equal(registration.Avatar, (string)avatars.Single(a => (int)a["customerid"] == registration.ChildId)["avatar"]);
                Assert.Equal(me.Avatar, (string)avatars.Single(a => (int)a["customerid"] == me.CustomerId)["avatar"]);
                // The stored avatar must be base64 of an image SkiaSharp can decode.
                Assert.NotNull(SKBitmap.Decode(Convert.FromBase64String(registration.Avatar)));
                Assert.Equal(me.CustomerId, AppSettings.CustomerId);
                Assert.Equal((int)phone["id"], AppSettings.DeviceId);
                Assert.True(AppSettings.IsConfigured);
                Assert.False(string.IsNullOrEmpty(AppSettings.Token));

                var root = (RootPage)Application.Current.MainPage;
                // The main screen and its menu load after the wizard closes, so both are polled
                // for.
                Assert.True(Loop.RunUntil(() => Launcher.PageInFront is MissionControl && root.Master is MainMenu, Wait), "front: " + Launcher.PageInFront);
                var menu = ((MainMenu)root.Master).FindByName<ListView>("list");
                // The menu lists exactly the registered child, nothing else.
                Assert.Equal(new[] { "Saar" }, menu.ItemsSource.Cast<MissionControlListItem>().Select(i => i.Name));
            }
            finally
            {
                _family.Stop();
            }
        }

        [Fact]
        public void MistakesKeepTheUserOnTheStepAndRegisterNothing() => AppProcess.Run(Mistakes);

        static void Mistakes()
        {
            // A second IMEI that the stub backend is told to report as not genuine.
            const string Fake = "356000000000999";
            _family = Family.NewBackend();
            Launcher.Start(typeof(MainApplication).Assembly);
            try
            {
                OpenRegister();
                Next(_register.Children.OfType<Intro>().Single());

                // A watch the backend says is not genuine, typed in by hand.
                using (var http = new HttpClient())
                    Task.Run(() => http.PostAsync(_family.Backend + "/stub/serial", new StringContent("{\"imeicode\":\"" + Fake + "\",\"genuine\":false}", Encoding.UTF8, "application/json"))).Result.EnsureSuccessStatusCode();
                var scanning = Step<Scanning>();
                var icon = scanning.FindByName<Label>("icon");
                ((TapGestureRecognizer)icon.GestureRecognizers.Single()).SendTapped(icon);
                scanning.FindByName<Entry>("imei").Text = Fake;
                scanning.FindByName<Entry>("iccid").Text = Iccid;
                Next(scanning);
                // The rejection arrives as a dialog; its title is polled for, then its message
                // checked.
                Assert.True(Loop.RunUntil(() => Shown(AppResources.NotGenuineTitle) != null, Wait));
                Assert.Equal(AppResources.NotGenuineCorrect, Shown(AppResources.NotGenuineTitle).Message);
                Loop.RunFor(TimeSpan.FromSeconds(1));
                // After a second the wizard must still be on Scanning.
                Assert.IsType<Scanning>(_register.CurrentPage);

                // The real watch; the child's first name left empty.
                scanning.FindByName<Entry>("imei").Text = Imei;
                // The same Scanning page is reused; its ICCID entry still holds the value typed
                // earlier.
                Next(scanning);
                var child = Step<PhotoChild>();
                Photo(child, "avatarchild", AppResources.FromdGallery);
                child.FindByName<Entry>("lastname").Text = "Jansen";
                child.FindByName<Picker>("genderPicker").SelectedIndex = 0;
                child.FindByName<DatePicker>("birthday").Date = new DateTime(DateTime.Now.Year - 8, 5, 3);
                Next(child);
                Loop.RunFor(TimeSpan.FromSeconds(1));
                // Same proves the wizard did not advance past the child step.
                Assert.Same(child, _register.CurrentPage);
                var firstNameNotSet = child.FindByName<Label>("firstNameNotSet");
                Assert.True(firstNameNotSet.IsVisible);
                Assert.Equal(AppResources.FirstnameNotSet, firstNameNotSet.Text);
                // Besides the inline label, a "cannot continue" dialog is shown.
                Assert.NotNull(Shown(AppResources.CannotContinueTitle));
                child.FindByName<Entry>("firstname").Text = "Saar";
                Next(child);

                // Passwords that differ.
                var parent = Step<PhotoParent>();
                FillParent(parent, AppResources.FromCamera);
                parent.FindByName<Entry>("password").Text = "Secret12!";
                parent.FindByName<Entry>("repeatpassword").Text = "Secret21!";
                parent.FindByName<Switch>("acceptTerms").IsToggled = true;
                Next(parent);
                Loop.RunFor(TimeSpan.FromSeconds(1));
                Assert.Same(parent, _register.CurrentPage);
                // Mismatched passwords keep the parent step in front and show this label.
                Assert.True(parent.FindByName<Label>("passwordsDoNotMatch").IsVisible);

                // None of the rejected steps may have created any backend row, and the app must
                // not count as configured.
                foreach (var table in new[] { "customers", "devices", "addresses", "avatars" })
                    Assert.Empty(_family.State(table));
                Assert.False(AppSettings.IsConfigured);
            }
            finally
            {
                _family.Stop();
            }
        }

        /// <summary>
        /// Returns the last dialog with this title, or null, so callers can poll with RunUntil
        /// until it appears.
        /// </summary>
        static ShownDialog Shown(string title)
        {
            return Family.Dialogs().LastOrDefault(d => d.Title == title);
        }

        /// <summary>From a fresh start through the walkthrough to Login, then its "Register".</summary>
        static void OpenRegister()
        {
            // A fresh start shows the walkthrough first.
            Assert.True(Loop.RunUntil(() => Launcher.PageInFront is Walkthrough, Wait), "front: " + Launcher.PageInFront);
            var walkthrough = (Walkthrough)Launcher.PageInFront;
            // For each walkthrough page in turn: wait until it is current, click its only button,
            // then give the carousel time to move.
            foreach (var step in walkthrough.Children.ToList())
            {
                Assert.True(Loop.RunUntil(() => walkthrough.CurrentPage == step, Wait));
                Click(step.Descendants().OfType<Button>().Single());
                Loop.RunFor(TimeSpan.FromMilliseconds(200));
            }
            Assert.True(Loop.RunUntil(() => Launcher.PageInFront is Login, Wait), "front: " + Launcher.PageInFront);
            Click(Launcher.PageInFront.FindByName<Button>("signupButton"));
            // Register is only usable once its steps have been added, hence the wait for more than
            // one child.
            Assert.True(Loop.RunUntil(() => Launcher.PageInFront is Register r && r.Children.Count > 1, Wait), "front: " + Launcher.PageInFront);
            _register = (Register)Launcher.PageInFront;
        }

        /// <summary>The parent's photo (from camera or gallery), names, e-mail and user name.</summary>
        static void FillParent(PhotoParent parent, string from)
        {
            Photo(parent, "avatarparent", from);
            parent.FindByName<Entry>("nickname").Text = "Mam";
            parent.FindByName<Entry>("firstname").Text = "Els";
            parent.FindByName<Entry>("lastname").Text = "Jansen";
            parent.FindByName<Picker>("genderPicker").SelectedIndex = 1;
            parent.FindByName<Entry>("email").Text = "els@example.org";
            parent.FindByName<Entry>("username").Text = "els";
        }

        /// <summary>Taps the step's avatar, takes the photo "from camera" or "from gallery" and uses the cropped circle.</summary>
        static void Photo(Page step, string avatar, string from)
        {
            // Writes a 64 by 48 orange PNG under HOME; PhotoPath points the media plugin at it and
            // ActionSheetAnswer selects the camera or gallery option, so the tap needs no user
            // input.
            var path = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "photo.png");
            using (var bitmap = new SKBitmap(64, 48))
            {
                bitmap.Erase(SKColors.Orange);
                using (var png = bitmap.Encode(SKEncodedImageFormat.Png, 100))
                    File.WriteAllBytes(path, png.ToArray());
            }
            Plugin.Media.CrossMedia.PhotoPath = path;
            UserDialogs.ActionSheetAnswer = from;
            var image = step.FindByName<View>(avatar);
            ((TapGestureRecognizer)image.GestureRecognizers.Single()).SendTapped(image);
            // Waits for the circle cropper with its image loaded before cropping.
            Assert.True(Loop.RunUntil(() => Launcher.PageInFront is cropper.CircleCropperView c && c.Image != null, Wait), "front: " + Launcher.PageInFront);
            // The crop button is a native Android view inside the page's renderer, found by its
            // resource id.
            var renderer = (Android.Views.View)Platform.GetRenderer(Launcher.PageInFront);
            renderer.FindViewById(Resource.Id.Button_crop).PerformClick();
            // Cropping returns to the wizard, which the next step of the test needs in front.
            Assert.True(Loop.RunUntil(() => Launcher.PageInFront == _register, Wait), "front: " + Launcher.PageInFront);
        }

        /// <summary>
        /// Raises the button's click as a tap would, including its command.
        /// </summary>
        static void Click(Button button) => ((IButtonController)button).SendClicked();

        /// <summary>The step's "next" button.</summary>
        static void Next(Page step) => Click(step.FindByName<Button>("PrimaryActionButton"));

        static T Step<T>() where T : Page
        {
            // On timeout the message names the step currently showing.
            Assert.True(Loop.RunUntil(() => _register.CurrentPage is T, Wait), "step: " + _register.CurrentPage);
            // The step animates in (about a second, up to the end of its last scale back) before the user reads and fills it.
            Loop.RunFor(TimeSpan.FromSeconds(1.5));
            return (T)(Page)_register.CurrentPage;
        }
    }
}
