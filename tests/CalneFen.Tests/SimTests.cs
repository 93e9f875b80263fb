using System;
using System.Linq;
using System.Net.Http;
using System.Text;
using Acr.UserDialogs;
using Plugin.PushNotification;
using Plugin.Share;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace CalneFen.Tests
{
    /// <summary>
    /// Issue 14: the SIM credit of the child's watch and its top-up, from the child's row in the main menu.
    /// </summary>
    public class SimTests
    {
        /// <summary>
        /// With a balance the backend holds for the watch's SIM, Simcard shows it ×3000 and the amount due with the
        /// family's VAT (NL, 21%); Pay, confirmed, opens the payment page /payment/pay returned for the SIM's ICCID and
        /// that amount; the PayNote push for that ICCID then shows the "Paid" notification.
        /// </summary>
        [Fact]
        public void SimcardShowsTheBalanceAndPayOpensThePaymentPage()
        {
            AppProcess.Run(BalanceAndPay);
        }

        static void BalanceAndPay()
        {
            var family = Family.Register();
            SetBalance(family, "2.5");
            family.StartApp();

            var simcard = OpenSimcard(family);
            var balance = simcard.FindByName<Label>("Balance");
            Assert.True(Launcher.MainLoop.RunUntil(() => balance.Text == 7500.ToString("N0"), Family.Wait), balance.Text);
            Assert.Equal(string.Format(AppResources.AmountDue, 24.20.ToString("N2"), 21.ToString("N0")), simcard.FindByName<Label>("taxes").Text);
            Assert.DoesNotContain(Family.Dialogs(), d => d.Message == string.Format(AppResources.Recharge, Family.ChildName));

            // Picking a currency converts the balance in euros (the credit shown ÷3000) and the amount due.
            ExchangeWebService.RatesUrl = ServeRates("<Cube currency='USD' rate='1.1'/>");
            simcard.FindByName<Picker>("pickerTo").SelectedIndex = 1 + CurrencyAbbrevations.Items.FindIndex(c => c.Abbreviation == "USD");
            var conversion = $"{2.5:N2} EUR is {2.75:N2} USD\n{24.2:N2}  EUR is {26.62:N2} USD";
            Assert.True(Launcher.MainLoop.RunUntil(() => Family.Dialogs().Any(d => d.Message == conversion), Family.Wait), Family.Dialogs().Last().Message);

            ((IButtonController)simcard.FindByName<Button>("PrimaryActionButton")).SendClicked();
            Assert.True(Launcher.MainLoop.RunUntil(() => Family.OpenedUrls().Any(), Family.Wait));
            Assert.Contains(Family.Dialogs(), d => d.Message == AppResources.AcknowledgePayment);
            var payment = (Newtonsoft.Json.Linq.JObject)family.State("payments").Single();
            Assert.Equal(family.Backend + "/stub/pay/" + (string)payment["tranid"], Family.OpenedUrls().Single());
            Assert.Equal(Family.Iccid, (string)payment["iccid"]);
            Assert.Equal(24.2, (double)payment["amount"]);
            Assert.Equal(string.Format(AppResources.PaymentDescription, Family.ChildName), (string)payment["description"]);

            CrossPushNotification.Deliver(new System.Collections.Generic.Dictionary<string, object>
            {
                ["event"] = "PayNote", ["status"] = "OK", ["body"] = new { iccid = Family.Iccid }
            });
            var notifications = (Android.App.NotificationManager)Android.App.Application.Context.GetSystemService(Android.App.Application.NotificationService);
            Assert.True(Launcher.MainLoop.RunUntil(() => notifications.Posted.Any(n => n.ContentTitle == AppResources.Paidtitle), Family.Wait));
            Assert.Equal(string.Format(AppResources.Paiddescription, Family.ChildName), notifications.Posted.Last().ContentText);
            family.Stop();
        }

        /// <summary>A SIM without credit (balance 0): the child's row gets the out-of-credits badge and the Recharge alert shows.</summary>
        [Fact]
        public void ZeroBalanceMarksTheRowAndAsksToRecharge()
        {
            AppProcess.Run(ZeroBalance);
        }

        static void ZeroBalance()
        {
            var family = Family.Register();
            SetBalance(family, "0");
            family.StartApp();

            var badge = Row(family).FindByName<View>("outOfCreditsNotification");
            Assert.True(Launcher.MainLoop.RunUntil(() => badge.IsVisible, Family.Wait));
            Assert.Contains(Family.Dialogs(), d => d.Message == string.Format(AppResources.Recharge, Family.ChildName));
            family.Stop();
        }

        /// <summary>The VAT rate follows the address's ISO 3166 country code; a country outside the EU pays none.</summary>
        [Theory]
        [InlineData("ES", 21)]
        [InlineData("US", 0)]
        public void TheVatRateFollowsTheCountryCode(string iso, double percentage)
        {
            Assert.Equal(percentage, VatAbbreviations.FromCountryCode(iso).Percentage);
        }

        static void SetBalance(Family family, string balance)
        {
            using (var http = new HttpClient())
            {
                var body = Newtonsoft.Json.JsonConvert.SerializeObject(new { imeicode = Family.Imei, balance });
                http.PostAsync(family.Backend + "/stub/balance", new StringContent(body, Encoding.UTF8, "application/json")).GetAwaiter().GetResult().EnsureSuccessStatusCode();
            }
        }

        /// <summary>Serves the exchange rates (the cubes given, in the daily XML's form) on a free loopback port; returns its address.</summary>
        static string ServeRates(string cubes)
        {
            var url = Family.FreeAddress() + "/";
            var server = new System.Net.HttpListener();
            server.Prefixes.Add(url);
            server.Start();
            var xml = Encoding.UTF8.GetBytes("<Envelope><Cube><Cube time='2026-12-11'>" + cubes + "</Cube></Cube></Envelope>");
            System.Threading.Tasks.Task.Run(async () =>
            {
                while (true)
                {
                    var context = await server.GetContextAsync();
                    context.Response.OutputStream.Write(xml);
                    context.Response.Close();
                }
            });
            return url;
        }

        /// <summary>The child's row in the main menu's list.</summary>
        static ViewCell Row(Family family)
        {
            var list = ((MainMenu)Family.Root.Master).FindByName<ListView>("list");
            return ((ITemplatedItemsView<Cell>)list).TemplatedItems.OfType<ViewCell>()
                .Single(c => ((MissionControlListItem)c.BindingContext).CustomerId == family.Child);
        }

        /// <summary>Taps the SIM card icon on the child's row and waits for Simcard in front.</summary>
        static Simcard OpenSimcard(Family family)
        {
            var icon = Row(family).FindByName<View>("simcard");
            ((TapGestureRecognizer)icon.GestureRecognizers.Single()).SendTapped(icon);
            Assert.True(Launcher.MainLoop.RunUntil(() => Launcher.PageInFront is Simcard, Family.Wait), "front: " + Launcher.PageInFront);
            return (Simcard)Launcher.PageInFront;
        }


    }
}
