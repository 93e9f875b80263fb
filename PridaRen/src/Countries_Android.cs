using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Xamarin.Forms;
using CalneFen;

[assembly: Dependency(typeof(PridaRen.Countries_Android))]

namespace PridaRen
{
    /// <summary>
    /// Every country the platform knows, once each, ordered by its two-letter ISO 3166 code (AD, AE, AF, ...).
    /// </summary>
    public class Countries_Android : ICountries
    {
        public List<RegionInfo> GetAllByIso3166()
        {
            return CultureInfo.GetCultures(CultureTypes.SpecificCultures)
                .Select(c => new RegionInfo(c.Name))
                .Where(r => r.TwoLetterISORegionName.Length == 2 && char.IsLetter(r.TwoLetterISORegionName[0]))
                .GroupBy(r => r.TwoLetterISORegionName)
                .Select(g => g.First())
                .OrderBy(r => r.TwoLetterISORegionName, StringComparer.Ordinal)
                .ToList();
        }
    }
}
