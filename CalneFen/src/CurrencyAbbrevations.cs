/*
 * Builds a static list of currency codes on first access, each paired with its localized display
 * name. Later reads return that same list instance.
 */
using System.Collections.Generic;

namespace CalneFen
{
	/// <summary>
	/// Currencies the credit can be converted to, named by the app's texts.
	/// </summary>
	public class CurrencyAbbrevations
	{
		/// <summary>
		/// Stays null until Items is first read. After that it holds the list for the life of the
		/// process.
		/// </summary>
		private static List<CurrencyAbbreviationItem> _items;

		public static List<CurrencyAbbreviationItem> Items
		{
			get
			{
				// The names are taken from the resources only at this moment and then kept, so
				// they stay in the language that was current on first access.
				if (_items == null)
				{
					// Entries keep this order, with USD first and EUR last. The list is returned
					// as is, so every caller sees this order and shares the same mutable list.
					_items = new List<CurrencyAbbreviationItem>() {
						new CurrencyAbbreviationItem() { Abbreviation = "USD", Name = AppResources.USD },
						new CurrencyAbbreviationItem() { Abbreviation = "AUD", Name = AppResources.AUD },
						new CurrencyAbbreviationItem() { Abbreviation = "BGN", Name = AppResources.BGN },
						new CurrencyAbbreviationItem() { Abbreviation = "BRL", Name = AppResources.BRL },
						new CurrencyAbbreviationItem() { Abbreviation = "CAD", Name = AppResources.CAD },
						new CurrencyAbbreviationItem() { Abbreviation = "CHF", Name = AppResources.CHF },
						new CurrencyAbbreviationItem() { Abbreviation = "CNY", Name = AppResources.CNY },
						new CurrencyAbbreviationItem() { Abbreviation = "CZK", Name = AppResources.CZK },
						new CurrencyAbbreviationItem() { Abbreviation = "DKK", Name = AppResources.DKK },
						new CurrencyAbbreviationItem() { Abbreviation = "GBP", Name = AppResources.GBP },
						new CurrencyAbbreviationItem() { Abbreviation = "HKD", Name = AppResources.HKD },
						new CurrencyAbbreviationItem() { Abbreviation = "HRK", Name = AppResources.HRK },
						new CurrencyAbbreviationItem() { Abbreviation = "HUF", Name = AppResources.HUF },
						new CurrencyAbbreviationItem() { Abbreviation = "IDR", Name = AppResources.IDR },
						new CurrencyAbbreviationItem() { Abbreviation = "ILS", Name = AppResources.ILS },
						new CurrencyAbbreviationItem() { Abbreviation = "INR", Name = AppResources.INR },
						new CurrencyAbbreviationItem() { Abbreviation = "JPY", Name = AppResources.JPY },
						new CurrencyAbbreviationItem() { Abbreviation = "KRW", Name = AppResources.KRW },
						new CurrencyAbbreviationItem() { Abbreviation = "MXN", Name = AppResources.MXN },
						new CurrencyAbbreviationItem() { Abbreviation = "MYR", Name = AppResources.MYR },
						new CurrencyAbbreviationItem() { Abbreviation = "NOK", Name = AppResources.NOK },
						new CurrencyAbbreviationItem() { Abbreviation = "NZD", Name = AppResources.NZD },
						new CurrencyAbbreviationItem() { Abbreviation = "PHP", Name = AppResources.PHP },
						new CurrencyAbbreviationItem() { Abbreviation = "PLN", Name = AppResources.PLN },
						new CurrencyAbbreviationItem() { Abbreviation = "RON", Name = AppResources.RON },
						new CurrencyAbbreviationItem() { Abbreviation = "RUB", Name = AppResources.RUB },
						new CurrencyAbbreviationItem() { Abbreviation = "SEK", Name = AppResources.SEK },
						new CurrencyAbbreviationItem() { Abbreviation = "SGD", Name = AppResources.SGD },
						new CurrencyAbbreviationItem() { Abbreviation = "THB", Name = AppResources.THB },
						new CurrencyAbbreviationItem() { Abbreviation = "TRY", Name = AppResources.TRY },
						new CurrencyAbbreviationItem() { Abbreviation = "ZAR", Name = AppResources.ZAR },
						new CurrencyAbbreviationItem() { Abbreviation = "EUR", Name = AppResources.EUR },
					};
				}

				// Every call after the first returns the instance built above, with no copy made.
				return _items;
			}
		}
	}
}
