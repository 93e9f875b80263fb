using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PridaRen;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace CalneFen.Tests
{
    /// <summary>
    /// A registered family for the job tests: a parent (UserName/Password), this phone, and one child with its watch
    /// (Imei/Iccid), registered at the backend stand-in by the app's own calls (Web.GetOrCreateGroup, then Web.Register,
    /// as Register.SubmitRegistration does) from the local state the Register wizard leaves (the parent, the address and
    /// the child's Registration in Db; UserName, Password in the settings). Use it inside an AppProcess body:
    /// <c>var family = Family.Start();</c> ends with the app started the example's way, signed in with the stored
    /// credentials (RootPage.OnAppearing) and the main menu with the child in front; <c>family.Stop()</c> stops the backend.
    /// A later AppProcess.Run (same home: the phone restarted; a new one: another phone) finds the family registered last
    /// and its still running backend with <see cref="Again"/>.
    /// </summary>
    public sealed class Family
    {
        public const string Imei = "356000000000001";
        public const string Iccid = "8931000000000000001";
        public const string UserName = "piet";
        public const string Password = "Secret1!";
        public const string ChildName = "Kim";
        public const string Imei2 = "356000000000002";
        public const string Iccid2 = "8931000000000000002";
        public const string ChildName2 = "Sem";

        public static readonly TimeSpan Wait = TimeSpan.FromSeconds(30);

        static readonly HttpClient Http = new HttpClient();

        WebApplication _backend;

        /// <summary>The backend stand-in's address (AppSettings.ServerHost and GeoCoderHost).</summary>
        public string Backend { get; private set; }

        /// <summary>The server ids: the parent's and the child's customer ids, the watch's and this phone's device ids.</summary>
        public int Parent { get; private set; }
        public int Child { get; private set; }
        public int Watch { get; private set; }
        public int Phone { get; private set; }

        /// <summary>The second child's customer id and watch device id (0 unless started with a second child).</summary>
        public int Child2 { get; private set; }
        public int Watch2 { get; private set; }

        /// <summary>The app's root page (menu and detail).</summary>
        public static RootPage Root => Application.Current?.MainPage as RootPage;

        /// <summary>The main menu with the child is in front: RootPage's MainMenu lists the child, its map is the detail.</summary>
        public bool MainMenuInFront => Root?.Master is MainMenu menu && Launcher.PageInFront is MissionControl
            && ((SamplesViewModel)menu.BindingContext).ListItems.Any(i => i.CustomerId == Child);

        /// <summary>Registers the family (with a second child and watch if asked) and starts the app signed in on the main menu.</summary>
        public static Family Start(bool secondChild = false)
        {
            var family = Register(secondChild);
            family.StartApp();
            return family;
        }

        /// <summary>A new backend stand-in on a free loopback port, the app's settings pointed at it; nobody registered yet.</summary>
        public static Family NewBackend()
        {
            typeof(MainApplication).Assembly.GetTypes();
            var family = new Family { Backend = FreeAddress() };
            family._backend = global::Backend.Start(family.Backend);
            AppSettings.ServerHost = family.Backend;
            AppSettings.GeoCoderHost = family.Backend;
            return family;
        }

        /// <summary>An address on a loopback port that is free now (http://127.0.0.1:port).</summary>
        public static string FreeAddress()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var address = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return address;
        }

        /// <summary>Registers the family on a new backend stand-in; the app is not started yet.</summary>
        public static Family Register(bool secondChild = false)
        {
            var family = NewBackend();

            // Db needs the app's dependencies registered (the app's assembly loaded, Forms initialised on this thread,
            // which the start then makes the main thread).
            Forms.Init(null, null);
            SaveWizardState(Imei, Iccid, ChildName);

            var alert = Submit(Imei);
            Assert.True(alert == null, alert?.Message);
            Assert.True(AppSettings.IsConfigured);
            if (secondChild)
            {
                // The wizard again for another watch: Web.Register registers the last child.
                Db.Instance.SaveRegistration(new Registration
                {
                    Imei = Imei2, Iccid = Iccid2, FirstName = ChildName2, LastName = "Jansen", Gender = (int)EnumGenders.Male,
                    Birthday = new DateTime(2013, 9, 1), Avatar = Constants.Image.PlaceHolderAvatar
                });
                alert = Submit(Imei2);
                Assert.True(alert == null, alert?.Message);
            }

            family.Read();
            return family;
        }

        /// <summary>SubmitRegistration's server step for that watch (its group, then Web.Register); returns its alert, null when it went through.</summary>
        public static Acr.UserDialogs.AlertConfig Submit(string imei)
        {
            return Task.Run(async () =>
            {
                var group = await Web.GetOrCreateGroup(imei);
                Assert.Equal(Web.OK, group.status);
                return await Web.Register(group.value.group, group.value.exist);
            }).GetAwaiter().GetResult();
        }

        /// <summary>What the walkthrough, PhotoChild, PhotoParent and RegisterAddress leave for the parent and that child.</summary>
        public static void SaveWizardState(string imei, string iccid, string childName)
        {
            AppSettings.ShowWalkhrough = false;
            AppSettings.UserName = UserName;
            AppSettings.Password = Password;
            Db.Instance.SaveRegistration(new Registration
            {
                Imei = imei, Iccid = iccid, FirstName = childName, LastName = "Jansen", Gender = (int)EnumGenders.Female,
                Birthday = new DateTime(2015, 4, 1), Avatar = Constants.Image.PlaceHolderAvatar
            });
            Db.Instance.SaveCustomer(new Customer
            {
                Role = Roles.All.IndexOf(Roles.All.Single(y => y.Description == AppResources.RoleParent)),
                NickName = "Pa", FirstName = "Piet", LastName = "Jansen", Email = "piet@example.test",
                Gender = 0, Language = 0, Avatar = Constants.Image.PlaceHolderAvatar
            });
            Db.Instance.SaveAddress(new Address
            {
                Latitude = 52.09m, Longitude = 5.12m, IsoCode = "NL", Country = "Netherlands", AdministrativeArea = "Utrecht",
                Locality = "Utrecht", PostalCode = "3511 AB", Thoroughfare = "Oudegracht", SubThoroughfare = "5",
                AddressLine = "Oudegracht 5, 3511 AB Utrecht"
            });
        }

        /// <summary>
        /// In a later AppProcess.Run (on the same home: the phone restarted; on another: a second phone): the family
        /// registered last, with its backend still running. The app is not started yet.
        /// </summary>
        public static Family Again()
        {
            // Kept process-wide, as the earlier process's Family is another load of this class.
            var earlier = (object[])AppContext.GetData(Key);
            typeof(MainApplication).Assembly.GetTypes();
            Forms.Init(null, null);
            return new Family
            {
                Backend = (string)earlier[0], _backend = (WebApplication)earlier[1],
                Parent = (int)earlier[2], Child = (int)earlier[3], Watch = (int)earlier[4], Phone = (int)earlier[5]
            };
        }

        const string Key = "CalneFen.Tests.Family";

        void Read()
        {
            var child = Db.Instance.GetRegistration(Imei);
            Parent = (int)AppSettings.CustomerId;
            Phone = AppSettings.DeviceId;
            Child = child.ChildId;
            Watch = child.BelnotiaId;
            var child2 = Db.Instance.GetRegistration(Imei2);
            Child2 = child2?.ChildId ?? 0;
            Watch2 = child2?.BelnotiaId ?? 0;
            AppContext.SetData(Key, new object[] { Backend, _backend, Parent, Child, Watch, Phone });
        }

        /// <summary>
        /// Starts the app the example's way and runs its main loop until it has signed in and the main menu with the child
        /// is in front.
        /// </summary>
        public void StartApp()
        {
            Launcher.Start(typeof(MainApplication).Assembly);
            Assert.True(Launcher.MainLoop.RunUntil(() => MainMenuInFront && App.Instance.IsLoggedIn, Wait),
                "front: " + Launcher.PageInFront + ", signed in: " + App.Instance.IsLoggedIn);
        }

        /// <summary>What the watch sends: a plain POST of its JSON body to a backend path (e.g. /DEV/index.php/watch/login).</summary>
        public JObject Post(string path, object body)
        {
            var response = Http.PostAsync(Backend + path, new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json")).GetAwaiter().GetResult();
            return JObject.Parse(response.Content.ReadAsStringAsync().GetAwaiter().GetResult());
        }

        /// <summary>The watch's session token (watch/login with its IMEI and ICCID).</summary>
        public string WatchLogin()
        {
            var login = Post("/DEV/index.php/watch/login", new { username = Imei, password = Iccid });
            Assert.Equal(Web.OK, (string)login["status"]);
            return (string)login["value"];
        }

        /// <summary>The dialogs shown so far, oldest first.</summary>
        public static Acr.UserDialogs.ShownDialog[] Dialogs()
        {
            lock (Acr.UserDialogs.UserDialogs.Shown)
                return Acr.UserDialogs.UserDialogs.Shown.ToArray();
        }

        /// <summary>The addresses opened in the browser so far, oldest first.</summary>
        public static string[] OpenedUrls()
        {
            lock (Plugin.Share.CrossShare.OpenedUrls)
                return Plugin.Share.CrossShare.OpenedUrls.ToArray();
        }

        /// <summary>One table of the backend's state (/stub/state/{table}).</summary>
        public JArray State(string table)
        {
            return JArray.Parse(Http.GetStringAsync(Backend + "/stub/state/" + table).GetAwaiter().GetResult());
        }

        /// <summary>Stops the backend (off the app's main thread, whose loop no longer runs to finish the stop), cutting
        /// connections the app still holds open after two seconds.</summary>
        public void Stop()
        {
            Task.Run(() => _backend.StopAsync(new CancellationTokenSource(TimeSpan.FromSeconds(2)).Token)).Wait();
        }
    }
}
