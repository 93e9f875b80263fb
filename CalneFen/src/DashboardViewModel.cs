/*
 * Hands the dashboard the sample category list from SamplesDefinition, keeping no state of its
 * own.
 */
using System.Collections.Generic;
using Acr.UserDialogs;
using Xamarin.Forms;

namespace CalneFen
{
    public class DashboardViewModel
    {
        public List<SampleCategory> Items { get { return SamplesDefinition.SamplesCategoryList; } }
        public DashboardViewModel()
        {
        }
    }
}
