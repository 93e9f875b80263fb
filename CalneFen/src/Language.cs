/*
 * Keeps the fixed list of supported languages, English then Dutch, with descriptions from
 * AppResources, and maps a requested language onto a supported code. GetLanguageOrDefault falls
 * back on "EN" for anything it does not recognize. DefaultIndex gives the position of that same
 * "EN" code in All.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CalneFen
{
    public class Languages
    {
        static string DEFAULTLANGUAGE = "EN";

        private static List<Language> _all;
        public static List<Language> All
        {
            get { return _all; }
        }

        static Languages()
        {
            _all = new List<Language>();
            _all.Add(new Language("EN", AppResources.Language_EN));
            _all.Add(new Language("NL", AppResources.Language_NL));
        }

        public static string GetLanguageOrDefault(string language_name)
        {
            // The input is upper-cased before comparing, so "nl" gives "NL". An unknown code such
            // as "fr", an empty string or null gives "EN".
            if (!string.IsNullOrEmpty(language_name))
            {
                foreach (Language language in Languages.All)
                {
                    if (language.Name == language_name.ToUpper())
                    {
                        return language.Name;
                    }
                }
            }
            return DEFAULTLANGUAGE;
        }

        public static int DefaultIndex
        {
            get
            {
                // Walks All in order. Since EN is added first, this is 0; it is -1 only if EN is
                // missing from the list.
                int index = 0;
                foreach (Language language in Languages.All)
                {
                    if (language.Name == DEFAULTLANGUAGE)
                    {
                        return index;
                    }
                    index++;
                }
                return -1;
            }
        }
    }

    public class Language : BaseModel, IComparable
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

        public Language(string name, string description)
        {
            _name = name;
            _description = description;
        }

        /// <summary>
        /// Orders by the language code, and a null argument sorts before any Language.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj == null)
            {
                return 1;
            }

            Language language = obj as Language;
            if (language != null)
            {
                return this.Name.CompareTo(language.Name);
            }
            else
            {
                throw new ArgumentException("Object is not a Language");
            }
        }
    }

}
