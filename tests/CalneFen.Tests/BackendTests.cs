using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace CalneFen.Tests
{
    /// <summary>
    /// The app's own Web calls (through its WebRequestQueue) against the backend stand-in, started on a free loopback
    /// port; the app's folder is a fresh temp folder and AppSettings.ServerHost points at the stand-in.
    /// </summary>
    public class BackendTests : IDisposable
    {
        const string Imei = "356000000000001";
        const string Iccid = "8931000000000000001";
        const string UserName = "piet";
        const string Password = "Secret1!";

        readonly string _home = Path.Combine(Path.GetTempPath(), "calnefen-" + Guid.NewGuid().ToString("N"));
        readonly HttpClient _http = new HttpClient();
        readonly WebApplication _backend;
        readonly string _host;

        public BackendTests()
        {
            Directory.CreateDirectory(_home);
            Environment.SetEnvironmentVariable("HOME", _home);
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            _host = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            _backend = Backend.Start(_host);
            AppSettings.ServerHost = _host;
            Xamarin.Forms.Forms.Init(null, null);
        }

        public void Dispose()
        {
            _backend.StopAsync().Wait();
            Directory.Delete(_home, true);
        }

        [Fact]
        public async Task WrongPasswordIsRefusedAndTheRegisteredParentLogsIn()
        {
            var family = await RegisterFamily();

            var wrong = await Web.Login(UserName, "wrong");
            Assert.Equal(Web.ERROR, wrong.status);
            Assert.Equal("Invalid username or password", wrong.value);

            var login = await Web.Login(UserName, Password);
            Assert.Equal(Web.OK, login.status);
            Assert.Equal(login.value, AppSettings.Token);
            Assert.Equal(Web.OK, (await Web.PutAvatar(family.Parent, "UGFyZW50")).status);
        }

        [Fact]
        public async Task AnExpiredTokenMakesTheAppLogInAgain()
        {
            var family = await RegisterFamily();
            AppSettings.UserName = UserName;
            AppSettings.Password = Password;
            AppSettings.IsConfigured = true;
            AppSettings.Token = "expired";

            var refused = await Web.GetAvatar(family.Parent);

            Assert.Equal(Web.FAILEDTOKEN, refused.value);
            for (var i = 0; i < 100 && AppSettings.Token == "expired"; i++)
            {
                await Task.Delay(100);
            }
            Assert.Equal(Web.OK, (await Web.PutAvatar(family.Parent, "UGFyZW50")).status);
        }

        [Fact]
        public async Task ChatsGoBetweenTheWatchAndTheApp()
        {
            var family = await RegisterFamily();
            await Web.Login(UserName, Password);
            var watchToken = (string)(await Post("/DEV/index.php/watch/login", new { username = Imei, password = Iccid }))["value"];
            await Post("/DEV/index.php/watch/chat/put", new { belnotiaid = family.Watch, fromcustomerid = family.Child, tocustomerid = family.Parent, chatgroupid = 0, message = "hi dad", messagetype = "text", sestoken = watchToken });

            var list = await Web.GetChatList(family.Parent, AppSettings.DeviceId, 0);
            Assert.Equal(Web.OK, list.status);
            var item = (JObject)Assert.Single(list.value);
            Assert.Equal(family.Child, item.Value<int>("fromcustomerid"));
            Assert.Null(item["message"]);
            Assert.Equal("hi dad", (await Web.GetChat(item.Value<int>("chatid"))).value);

            var sent = await Web.SendChat(new Web.SendChatJson { belnotiaid = AppSettings.DeviceId, fromcustomerid = family.Parent, tocustomerid = family.Child, message = "hi kim", messagetype = "text" });
            var reply = JArray.Parse(sent.value)[0];
            Assert.True(reply.Value<int>("chatid") > item.Value<int>("chatid"));
            Assert.True(reply.Value<int>("timestamp") > 0);
            Assert.Empty((await Web.GetChatList(family.Parent, AppSettings.DeviceId, item.Value<int>("chatid"))).value);
            var forWatch = (JArray)(await Post("/DEV/index.php/watch/chat/getlist", new { tocustomerid = family.Child, belnotiaid = family.Watch, lastmessageid = 0, sestoken = watchToken }))["value"];
            Assert.Equal(reply.Value<int>("chatid"), forWatch[0].Value<int>("chatid"));
        }

        [Fact]
        public async Task TheWatchSimIsUnpaidAndPayingOnlyGivesAPaymentPage()
        {
            var family = await RegisterFamily();
            await Web.Login(UserName, Password);

            var usage = await Web.GetDataUsageDetails(family.Child);
            var device = (JObject)Assert.Single((JArray)usage.value["devices"]);
            Assert.Equal(family.Child, device.Value<int>("Id"));
            Assert.Equal(0.0, device.Value<double>("ActualBalance"));

            var payment = await Web.InitiatePayment(Iccid, 24.2, "Kim");
            Assert.Equal(Web.OK, payment.status);
            var page = payment.value.Value<string>("url");
            Assert.StartsWith(_host + "/", page);
            Assert.Contains("open", await _http.GetStringAsync(page));
            Assert.Equal(0.0, (await Web.GetDataUsageDetails(family.Child)).value["devices"][0].Value<double>("ActualBalance"));
        }

        [Fact]
        public async Task AWatchToldNotGenuineFailsVerification()
        {
            await _http.PostAsync(_host + "/stub/serial", new StringContent("{\"imeicode\":\"356000000000002\",\"genuine\":false}"));

            Assert.Equal(Web.ERROR, (await Web.VerifySerial("356000000000002", Iccid)).status);
        }

        [Fact]
        public async Task TheAddressSearchFindsTheStreetAndCityAsked()
        {
            AppSettings.GeoCoderHost = _host;
            var found = new TaskCompletionSource<Address>();
            var geoCoder = new GeoCoder();
            geoCoder.OnAddressFound += (sender, e) => found.TrySetResult(e.Address);

            geoCoder.GetAddress("street=Oudegracht&city=Utrecht");

            var address = await found.Task.WaitAsync(TimeSpan.FromSeconds(10));
            Assert.Equal("Oudegracht", address.Thoroughfare);
            Assert.Equal("Utrecht", address.Locality);
            Assert.Equal("NL", address.IsoCode);
        }

        /// <summary>The calls Web.Register makes, in its order, for a new parent, this phone, a child and the watch.</summary>
        async Task<(int Parent, int Child, int Watch)> RegisterFamily()
        {
            var group = await Web.GetOrCreateGroup(Imei);
            Assert.False(group.value.exist);
            var address = await Web.RegisterAddress(52.09f, 5.12f, "NL", "Netherlands", "Utrecht", "Utrecht", "3511 AB", "Oudegracht", "5", "Oudegracht 5, 3511 AB Utrecht", group.value.group);
            var parent = await Web.RegisterCustomer(group.value.group, "Pa", "Piet", null, "Jansen", "M", DateTime.MinValue, "piet@example.test", Password, "EN", 1, UserName, Convert.ToInt32(address.value));
            AppSettings.CustomerId = Convert.ToInt32(parent.value);
            var phone = await Web.RegisterDevice(parent.value, "phone-1", 3, group.value.group);
            AppSettings.DeviceId = Convert.ToInt32(phone.value);
            var serial = await Web.VerifySerial(Imei, Iccid);
            Assert.Equal(Web.OK, serial.status);
            var child = await Web.RegisterCustomer(group.value.group, null, "Kim", null, "Jansen", "F", new DateTime(2015, 4, 1), null, null, "EN", 2, null);
            var watch = await Web.RegisterDevice(child.value, Imei, 2, group.value.group, serial.value);
            return (Convert.ToInt32(parent.value), Convert.ToInt32(child.value), Convert.ToInt32(watch.value));
        }

        /// <summary>What the watch sends: a plain POST of its JSON body.</summary>
        async Task<JObject> Post(string path, object body)
        {
            var response = await _http.PostAsync(_host + path, new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json"));
            return JObject.Parse(await response.Content.ReadAsStringAsync());
        }
    }
}
