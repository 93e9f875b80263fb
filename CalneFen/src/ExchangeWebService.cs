using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace CalneFen
{
    /// <summary>
    /// Currency rates from the daily euro reference rates (an XML list of Cube elements with
    /// currency and rate attributes, each the value of one euro).
    /// </summary>
    public class ExchangeWebService
    {
        /// <summary>
        /// Where the rates are read from; a test points it at a local host.
        /// </summary>
        public static string RatesUrl = "https://www.ecb.europa.eu/stats/eurofxref/eurofxref-daily.xml";

        /// <summary>
        /// The value of one unit of from in to.
        /// </summary>
        public async Task<double> GetSingleRate(string from, string to)
        {
            using (var client = new HttpClient())
            {
                var xml = XDocument.Parse(await client.GetStringAsync(RatesUrl));
                var rates = new Dictionary<string, double> { { "EUR", 1.0 } };
                foreach (var cube in xml.Descendants().Where(x => x.Name.LocalName == "Cube" && x.Attribute("currency") != null))
                {
                    rates[cube.Attribute("currency").Value] = double.Parse(cube.Attribute("rate").Value, CultureInfo.InvariantCulture);
                }
                return rates[to] / rates[from];
            }
        }
    }
}
