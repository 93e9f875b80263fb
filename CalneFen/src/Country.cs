/*
 * Builds one static list of countries from the platform's ISO 3166 region list and offers lookups
 * by two-letter code and by list position. On first use, the static constructor asks the
 * ICountries service from DependencyService for RegionInfo entries. It stores each one as a
 * Country whose Name is the two-letter region code and whose Description is the English name.
 * Every lookup walks All in its stored order with an exact, case-sensitive match, so GetIndexOf
 * and GetIsoValueOf refer to the same positions as long as the list is left unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Globalization;

using Xamarin.Forms;

namespace CalneFen
{
    public class Countries
    {
        private static List<Country> _all;

        public static List<Country> All
        {
            get {
                return _all;
            }
        }

        static Countries()
        {
            // Create all the records
            _all = new List<Country>();

            foreach (RegionInfo ri in DependencyService.Get<ICountries>().GetAllByIso3166())
            {
                Countries.All.Add(new Country(ri.TwoLetterISORegionName, ri.EnglishName));
            }
        }

        public static string GetDescriptionOf(string isoCode)
        {
            foreach (Country country in Countries.All)
            {
                if (country.Name == isoCode)
                {
                    return country.Description;
                }
            }
            return null;
        }

        /// <summary>
        /// Any index outside 0 to Count-1 gives an empty string instead of an exception. That
        /// includes the -1 that GetIndexOf returns for an unknown code.
        /// </summary>
        public static string GetIsoValueOf(int index)
        {
            if (index < 0 || index >= Countries.All.Count)
            {
                return string.Empty;
            }
            return Countries.All[index].Name;
        }

        public static int GetIndexOf(string isoCode)
        {
            int index = 0;
            foreach (Country country in Countries.All)
            {
                if (country.Name == isoCode)
                {
                    return index;
                }
                index++;
            }

            return -1;
        }

    }

    public class Country : BaseModel, IComparable
    {
        private string _name;
        private string _description;

        public string Name
        {
            get { return _name; }
            private set { _name = value; RaisePropertyChanged("Name"); }
        }

        public string Description
        {
            get { return _description; }
            private set { _description = value; RaisePropertyChanged("Description"); }
        }

        public Country(string name, string description)
        {
            _name = name;
            _description = description;
        }

        /// <summary>
        /// Orders by Name, the two-letter code, so sorting All would move entries and change the
        /// positions the index lookups rely on. A null argument sorts before any Country.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj == null)
            {
                return 1;
            }

            Country country = obj as Country;
            if (country != null)
            {
                return this.Name.CompareTo(country.Name);
            }
            else
            {
                throw new ArgumentException("Object is not a Country");
            }
        }
    }

}
