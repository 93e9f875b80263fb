/*
 * Maps a JSON exchange-rate response with base, date and rates keys onto properties through
 * Newtonsoft.Json attributes.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace CalneFen
{
	public class Fixer
	{
		[Newtonsoft.Json.JsonProperty(PropertyName = "base")]
		public string BaseCurrency { get; set; }
		[Newtonsoft.Json.JsonProperty(PropertyName = "date")]
		public string Date { get; set; }
		[Newtonsoft.Json.JsonProperty(PropertyName = "rates")]
		public Dictionary<string,string> Rates { get; set; }
	}
}
