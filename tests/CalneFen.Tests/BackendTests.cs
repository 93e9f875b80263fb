using System;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Xunit;

namespace CalneFen.Tests
{
    /// <summary>
    /// The app's own Web calls (through its WebRequestQueue) against the backend stand-in, started on a free loopback
    /// port, in an app process of their own (a fresh app folder) with a family registered there (Family.Register):
    /// AppSettings.ServerHost points at the stand-in.
    /// </summary>
    public class BackendTests
    {
        const string Imei = Family.Imei;
        const string Iccid = Family.Iccid;
        const string UserName = Family.UserName;
        const string Password = Family.Password;

        /// <summary>
        /// Used for requests the app never makes itself: stub control routes, the payment page and
        /// the search route.
        /// </summary>
        static readonly HttpClient _http = new HttpClient();

        /// <summary>Runs the test's calls in an app process where the family is registered, then stops the backend.</summary>
        static void Run(Func<Family, Task> calls)
        {
            var family = Family.Register();
            try
            {
                // Task.Run runs the continuations on the pool rather than on this thread, which
                // blocks in GetResult until the calls end and rethrows their first failure.
                Task.Run(() => calls(family)).GetAwaiter().GetResult();
            }
            finally
            {
                // In finally, so a failed assertion still stops the backend.
                family.Stop();
            }
        }

        [Fact]
        public void WrongPasswordIsRefusedAndTheRegisteredParentLogsIn() => AppProcess.Run(WrongPasswordIsRefusedAndTheRegisteredParentLogsInCalls);

        static void WrongPasswordIsRefusedAndTheRegisteredParentLogsInCalls() => Run(async family =>
        {
            var wrong = await Web.Login(UserName, "wrong");
            Assert.Equal(Web.ERROR, wrong.status);
            Assert.Equal("Invalid username or password", wrong.value);

            var login = await Web.Login(UserName, Password);
            Assert.Equal(Web.OK, login.status);
            // A successful login's value is the session token, and the app stores it.
            Assert.Equal(login.value, AppSettings.Token);
            Assert.Equal(Web.OK, (await Web.PutAvatar(family.Parent, "UGFyZW50")).status);
        });

        [Fact]
        public void AnExpiredTokenMakesTheAppLogInAgain() => AppProcess.Run(AnExpiredTokenMakesTheAppLogInAgainCalls);

        static void AnExpiredTokenMakesTheAppLogInAgainCalls() => Run(async family =>
        {
            AppSettings.UserName = UserName;
            AppSettings.Password = Password;
            AppSettings.IsConfigured = true;
            AppSettings.Token = "expired";

            // The refused call logs in again with the stored credentials and answers with its retry's result.
            Assert.Equal(Web.OK, (await Web.PutAvatar(family.Parent, "UGFyZW50")).status);
            Assert.NotEqual("expired", AppSettings.Token);

            // RefreshToken logs in with the form and keeps the new session.
            AppSettings.Token = "expired";
            await Web.RefreshToken();
            // Posted directly rather than through the app, so the check does not depend on the
            // app's retry.
            Assert.Equal(Web.OK, (string)family.Post("/DEV/index.php/parent/avatar/get", new { customerid = family.Parent, sestoken = AppSettings.Token })["status"]);
        });

        [Fact]
        public void ChatsGoBetweenTheWatchAndTheApp() => AppProcess.Run(ChatsGoBetweenTheWatchAndTheAppCalls);

        static void ChatsGoBetweenTheWatchAndTheAppCalls() => Run(async family =>
        {
            await Web.Login(UserName, Password);
            // The watch logs in with its IMEI as user name and its ICCID as password, then sends a
            // chat to the parent.
            var watchToken = (string)(family.Post("/DEV/index.php/watch/login", new { username = Imei, password = Iccid }))["value"];
            family.Post("/DEV/index.php/watch/chat/put", new { belnotiaid = family.Watch, fromcustomerid = family.Child, tocustomerid = family.Parent, chatgroupid = 0, message = "hi dad", messagetype = "text", sestoken = watchToken });

            // A last id of 0 asks for every chat newer than 0.
            var list = await Web.GetChatList(family.Parent, AppSettings.DeviceId, 0);
            Assert.Equal(Web.OK, list.status);
            var item = (JObject)Assert.Single(list.value);
            Assert.Equal(family.Child, item.Value<int>("fromcustomerid"));
            // The list leaves out the text; GetChat fetches it by chat id.
            Assert.Null(item["message"]);
            Assert.Equal("hi dad", (await Web.GetChat(item.Value<int>("chatid"))).value);

            var sent = await Web.SendChat(new Web.SendChatJson { belnotiaid = AppSettings.DeviceId, fromcustomerid = family.Parent, tocustomerid = family.Child, message = "hi kim", messagetype = "text" });
            var reply = JArray.Parse(sent.value)[0];
            Assert.True(reply.Value<int>("chatid") > item.Value<int>("chatid"));
            Assert.True(reply.Value<int>("timestamp") > 0);
            // Asking for chats newer than the watch's chat finds nothing, because the parent's own
            // reply went to the child.
            Assert.Empty((await Web.GetChatList(family.Parent, AppSettings.DeviceId, item.Value<int>("chatid"))).value);
            var forWatch = (JArray)(family.Post("/DEV/index.php/watch/chat/getlist", new { tocustomerid = family.Child, belnotiaid = family.Watch, lastmessageid = 0, sestoken = watchToken }))["value"];
            Assert.Equal(reply.Value<int>("chatid"), forWatch[0].Value<int>("chatid"));
        });

        [Fact]
        public void TheWatchSimIsUnpaidAndPayingOnlyGivesAPaymentPage() => AppProcess.Run(TheWatchSimIsUnpaidAndPayingOnlyGivesAPaymentPageCalls);

        static void TheWatchSimIsUnpaidAndPayingOnlyGivesAPaymentPageCalls() => Run(async family =>
        {
            await Web.Login(UserName, Password);

            var usage = await Web.GetDataUsageDetails(family.Child);
            var device = (JObject)Assert.Single((JArray)usage.value["devices"]);
            Assert.Equal(family.Child, device.Value<int>("Id"));
            // The watch's SIM starts with no balance.
            Assert.Equal(0.0, device.Value<double>("ActualBalance"));

            var payment = await Web.InitiatePayment(Iccid, 24.2, "Kim");
            Assert.Equal(Web.OK, payment.status);
            var page = payment.value.Value<string>("url");
            Assert.StartsWith(family.Backend + "/", page);
            Assert.Contains("open", await _http.GetStringAsync(page));
            // Opening the page alone leaves the balance at 0.
            Assert.Equal(0.0, (await Web.GetDataUsageDetails(family.Child)).value["devices"][0].Value<double>("ActualBalance"));
        });

        [Fact]
        public void AWatchToldNotGenuineFailsVerification() => AppProcess.Run(AWatchToldNotGenuineFailsVerificationCalls);

        static void AWatchToldNotGenuineFailsVerificationCalls() => Run(async family =>
        {
            await _http.PostAsync(family.Backend + "/stub/serial", new StringContent("{\"imeicode\":\"356000000000002\",\"genuine\":false}"));

            Assert.Equal(Web.ERROR, (await Web.VerifySerial("356000000000002", Iccid)).status);
        });

        [Fact]
        public void TheAddressSearchFindsTheStreetAndCityAsked() => AppProcess.Run(TheAddressSearchFindsTheStreetAndCityAskedCalls);

        static void TheAddressSearchFindsTheStreetAndCityAskedCalls() => Run(async family =>
        {
            // The geocoder answers by event. The TaskCompletionSource makes that answer awaitable,
            // and TrySetResult ignores any later events.
            var found = new TaskCompletionSource<Address>();
            var geoCoder = new GeoCoder();
            geoCoder.OnAddressFound += (sender, e) => found.TrySetResult(e.Address);

            geoCoder.GetAddress("street=Oudegracht&city=Utrecht");

            // Fails with a TimeoutException if no address arrives within 10 s.
            var address = await found.Task.WaitAsync(TimeSpan.FromSeconds(10));
            Assert.Equal("Oudegracht", address.Thoroughfare);
            Assert.Equal("Utrecht", address.Locality);
            Assert.Equal("NL", address.IsoCode);
            // The place's own position, not a corner of its bounding box.
            var place = JArray.Parse(await _http.GetStringAsync(family.Backend + "/search/?street=Oudegracht&city=Utrecht"))[0];
            Assert.Equal((place.Value<decimal>("lat"), place.Value<decimal>("lon")), (address.Latitude, address.Longitude));
        });

        /// <summary>
        /// Another phone registers a family with a user name the backend already has: the registration fails with an alert
        /// and registers nothing more (the family's watch keeps its owner).
        /// </summary>
        [Fact]
        public void ATakenUserNameFailsTheRegistration()
        {
            // Passes no home, so each run gets a fresh folder; the second run therefore acts as
            // another phone.
            AppProcess.Run(Registered);
            AppProcess.Run(AnotherPhoneWithTheSameUserName);
        }

        static void Registered() => Family.Register();

        static void AnotherPhoneWithTheSameUserName()
        {
            var family = Family.Again();
            try
            {
                // This process starts on a new home with none of the first one's settings, so the
                // host is pointed at the running backend again.
                AppSettings.ServerHost = family.Backend;
                // A second watch with the same parent user name as the first registration.
                Family.SaveWizardState(Family.Imei2, Family.Iccid2, Family.ChildName2);

                var alert = Family.Submit(Family.Imei2);

                Assert.Equal(AppResources.RegistrationFailed, alert?.Message);
                Assert.False(AppSettings.IsConfigured);
                // The second IMEI was not added as a device.
                Assert.DoesNotContain(family.State("devices"), d => (string)d["uid"] == Family.Imei2);
            }
            finally
            {
                family.Stop();
            }
        }
    }
}
