/*
 * Defines the main menu's two categories and their entries. From them it builds the grouped list
 * that the menu view model exposes. The view model also holds a replaceable list of items that
 * raises a change notice when it is set.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace CalneFen
{
    /// <summary>
    /// The main menu's entries, by category.
    /// </summary>
    public static class SamplesDefinition
    {
        public static List<SampleCategory> SamplesCategoryList
        {
            get
            {
                // A new list, with freshly read localized names, is built on every read.
                return new List<SampleCategory>
                {
                    new SampleCategory
                    {
                        Name = AppResources.Configuration,
                        SamplesList = new List<Sample>
                        {
                            new Sample(AppResources.Profile, typeof(ProfilePage)),
                            new Sample(AppResources.SchoolMode, typeof(CalendarPage)),
                            new Sample(AppResources.RegisterBelnotia, typeof(Register), true),
                        }
                    },
                    new SampleCategory
                    {
                        Name = AppResources.Manual,
                        SamplesList = new List<Sample>
                        {
                            new Sample(AppResources.HowToVideos, typeof(YoutubeViewPage)),
                            new Sample(AppResources.Manual, typeof(About)),
                        }
                    },
                };
            }
        }
    }

    /// <summary>
    /// The menu's view model: the children list and the grouped menu entries.
    /// </summary>
    public class SamplesViewModel : ViewModelBase
    {
        public SamplesViewModel(INavigation navigation)
        {
            SamplesGroupedByCategory = new List<SampleGroup>();
            // Groups keep the category order, and entries keep their order inside each group.
            foreach (var category in SamplesDefinition.SamplesCategoryList)
            {
                var group = new SampleGroup(category.Name);
                group.AddRange(category.SamplesList);
                SamplesGroupedByCategory.Add(group);
            }
        }

        /// <summary>
        /// Stays null until ListItems is set.
        /// </summary>
        ObservableCollection<MissionControlListItem> _listItems;

        public ObservableCollection<MissionControlListItem> ListItems
        {
            get { return _listItems; }
            set
            {
                _listItems = value;
                // The name is written as a literal, so renaming the property means changing this
                // string too.
                RaisePropertyChanged("ListItems");
            }
        }

        /// <summary>
        /// Built once in the constructor and never replaced, since the setter is private.
        /// </summary>
        public List<SampleGroup> SamplesGroupedByCategory { get; private set; }
    }
}
