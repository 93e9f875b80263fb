/*
 * Provides two fixed gender lists, built once in the static constructor with descriptions from
 * AppResources: Kids with boy and girl wording, and Adults with male and female wording. Each list
 * holds "M" then "F", so a given index means the same letter in both lists.
 */
using System;
using System.Collections.Generic;

namespace CalneFen
{
    public class Genders
    {
        private static List<Gender> _kids;
        private static List<Gender> _adults;

        public static List<Gender> Kids
        {
            get { return _kids; }
        }

        public static List<Gender> Adults
        {
            get { return _adults; }
        }

        static Genders()
        {
            _kids = new List<Gender>();
            Genders.Kids.Add(new Gender("M", AppResources.GenderBoy));
            Genders.Kids.Add(new Gender("F", AppResources.GenderGirl));

            _adults = new List<Gender>();
            Genders.Adults.Add(new Gender("M", AppResources.GenderMale));
            Genders.Adults.Add(new Gender("F", AppResources.GenderFemale));
        }
    }

    public class Gender : BaseModel, IComparable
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

        public Gender(string name, string description)
        {
            _name = name;
            _description = description;
        }

        /// <summary>
        /// Orders by the letter code, so sorting puts "F" before "M" and would swap the list order.
        /// A null argument sorts before any Gender.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj == null)
            {
                return 1;
            }

            Gender gender = obj as Gender;
            if (gender != null)
            {
                return this.Name.CompareTo(gender.Name);
            }
            else
            {
                throw new ArgumentException("Object is not a Gender");
            }
        }
    }

}
