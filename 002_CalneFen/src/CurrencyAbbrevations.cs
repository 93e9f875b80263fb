using System.Collections.Generic;

namespace CalneFen
{
	/// <summary>
	/// Currencies the credit can be converted to (those ExchangeWebService has euro rates for).
	/// </summary>
	public class CurrencyAbbrevations
	{
		private static List<CurrencyAbbreviationItem> _items;

		public static List<CurrencyAbbreviationItem> Items
		{
			get
			{
				if (_items == null)
				{
					_items = new List<CurrencyAbbreviationItem>() {
						new CurrencyAbbreviationItem() { Abbreviation = "USD", Name = "US Dollar" },
						new CurrencyAbbreviationItem() { Abbreviation = "GBP", Name = "Pound Sterling" },
						new CurrencyAbbreviationItem() { Abbreviation = "CHF", Name = "Swiss Franc" },
						new CurrencyAbbreviationItem() { Abbreviation = "DKK", Name = "Danish Krone" },
						new CurrencyAbbreviationItem() { Abbreviation = "SEK", Name = "Swedish Krona" },
						new CurrencyAbbreviationItem() { Abbreviation = "NOK", Name = "Norwegian Krone" },
						new CurrencyAbbreviationItem() { Abbreviation = "PLN", Name = "Polish Zloty" },
						new CurrencyAbbreviationItem() { Abbreviation = "CZK", Name = "Czech Koruna" },
						new CurrencyAbbreviationItem() { Abbreviation = "HUF", Name = "Hungarian Forint" },
						new CurrencyAbbreviationItem() { Abbreviation = "RON", Name = "Romanian Leu" },
						new CurrencyAbbreviationItem() { Abbreviation = "BGN", Name = "Bulgarian Lev" },
						new CurrencyAbbreviationItem() { Abbreviation = "TRY", Name = "Turkish Lira" },
						new CurrencyAbbreviationItem() { Abbreviation = "JPY", Name = "Japanese Yen" },
						new CurrencyAbbreviationItem() { Abbreviation = "CNY", Name = "Chinese Yuan" },
						new CurrencyAbbreviationItem() { Abbreviation = "AUD", Name = "Australian Dollar" },
						new CurrencyAbbreviationItem() { Abbreviation = "CAD", Name = "Canadian Dollar" },
					};
				}

				return _items;
			}
		}
	}
}
