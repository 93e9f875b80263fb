/*
 * Contract to read the current CultureInfo and to apply the locale.
 */
using System.Globalization;

namespace CalneFen
{
	public interface ILocalize
	{
		CultureInfo GetCurrentCultureInfo();
		void SetLocale();
	}
}
