/*
 * Contract for listing countries as RegionInfo objects, one per ISO 3166 entry.
 */
using System.Collections.Generic;
using System.Globalization;

namespace CalneFen
{
	public interface ICountries
	{
		List<RegionInfo> GetAllByIso3166();
	}
}
