/*
 * Holds a lazily built table of country VAT rates and looks up a rate by country code. Codes that
 * are not in the table fall back to a zero-rate OUTSIDEEU entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CalneFen
{
	// BELGIUM: 21% BTW
	public class VatAbbreviationItem
	{
		public string Country {get;set;}
		/// <summary>
		/// Whole percentages as listed, such as 21 for 21 percent, not fractions.
		/// </summary>
		public double Percentage { get; set;}
	}

	public class VatAbbreviations
	{
		/// <summary>
		/// Built once, on the first read of Items, and then shared by every caller.
		/// </summary>
		private static List<VatAbbreviationItem> _items;

		public static List<VatAbbreviationItem> Items
		{
			get
			{
				if (_items == null)
				{
					_items = new List<VatAbbreviationItem>() {
						new VatAbbreviationItem() { Country = "AT", Percentage= 21 },
						new VatAbbreviationItem() { Country = "BE", Percentage= 21 },
						new VatAbbreviationItem() { Country = "BG", Percentage= 20 },
						new VatAbbreviationItem() { Country = "CY", Percentage= 21 },
						new VatAbbreviationItem() { Country = "CZ", Percentage= 21 },
						new VatAbbreviationItem() { Country = "DE", Percentage= 19 },
						new VatAbbreviationItem() { Country = "DK", Percentage= 25 },
						new VatAbbreviationItem() { Country = "EE", Percentage= 25 },
						new VatAbbreviationItem() { Country = "FI", Percentage= 24 },
						new VatAbbreviationItem() { Country = "FR", Percentage= 20 },
						new VatAbbreviationItem() { Country = "GR", Percentage= 23 },
						new VatAbbreviationItem() { Country = "HU", Percentage= 27 },
						new VatAbbreviationItem() { Country = "IE", Percentage= 23 },
						new VatAbbreviationItem() { Country = "IT", Percentage= 22 },
						new VatAbbreviationItem() { Country = "LV", Percentage= 21 },
						new VatAbbreviationItem() { Country = "LT", Percentage= 21 },
						new VatAbbreviationItem() { Country = "LU", Percentage= 17 },
						new VatAbbreviationItem() { Country = "MT", Percentage= 18 },
						new VatAbbreviationItem() { Country = "PL", Percentage= 23 },
						new VatAbbreviationItem() { Country = "RO", Percentage= 24 },
						new VatAbbreviationItem() { Country = "SK", Percentage= 20 },
						new VatAbbreviationItem() { Country = "GB", Percentage= 20 },
						new VatAbbreviationItem() { Country = "HR", Percentage= 25 },
						new VatAbbreviationItem() { Country = "SE", Percentage= 24 },
						new VatAbbreviationItem() { Country = "ES", Percentage= 21 },
						new VatAbbreviationItem() { Country = "PT", Percentage= 23 },
						new VatAbbreviationItem() { Country = "SI", Percentage= 22 },
						new VatAbbreviationItem() { Country = "NL", Percentage= 21 },
						new VatAbbreviationItem() { Country = "OUTSIDEEU", Percentage= 0 },
					};
				}

				return _items;
			}
		}

		/// <summary>
		/// Returns null for null or empty input. Otherwise it returns the first entry whose Country
		/// matches the code exactly and case-sensitively, so "DE" gives 19, while "de" or "US"
		/// gives the OUTSIDEEU entry with 0.
		/// </summary>
		public static VatAbbreviationItem FromCountryCode(string countrycode)
		{
			if (string.IsNullOrEmpty(countrycode))
				return null;

			try
			{
				// The query is deferred and runs over Items each time it is enumerated.
				var results =from item in Items
							where item.Country == countrycode
							select item;
				
				// Count enumerates the query once and FirstOrDefault enumerates it again; both
				// only read the cached list.
				if (results.Count() > 0)
					return results.FirstOrDefault();
				else
					return (from item in Items
						where item.Country == "OUTSIDEEU"
						select item).FirstOrDefault();
			}
			catch(Exception)
			{
				// Any exception during the lookup is swallowed and reported as no match.
				return null;
			}
		}
	}
}
