/*
 * Plain data pair linking a currency abbreviation to its name.
 */
namespace CalneFen
{
	public class CurrencyAbbreviationItem
	{
		public string Abbreviation { get; set; }
		public string Name { get; set; }
	}

}
