using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace CalneFen
{
    /// <summary>
    /// A main menu entry: its title and the page it opens.
    /// </summary>
    public class Sample
    {
        public string Name { get; private set; }
        public Type PageType { get; private set; }
        readonly bool _modal;

        public Sample(string name, Type pageType, bool modal = false)
        {
            Name = name;
            PageType = pageType;
            _modal = modal;
        }

        /// <summary>
        /// Tells SampleCoordinator's listeners, then creates the page and opens it (a modal one
        /// inside its own NavigationPage).
        /// </summary>
        public async Task NavigateToSample(INavigation navigation)
        {
            SampleCoordinator.RaiseSampleSelected(this);

            var page = (Page)Activator.CreateInstance(PageType);
            if (_modal)
                await navigation.PushModalAsync(new NavigationPage(page));
            else
                await navigation.PushAsync(page);
        }
    }

    public class SampleEventArgs : EventArgs
    {
        public Sample Sample { get; private set; }

        public SampleEventArgs(Sample sample)
        {
            Sample = sample;
        }
    }

    /// <summary>
    /// Announces which menu entry was chosen.
    /// </summary>
    public static class SampleCoordinator
    {
        public static event EventHandler<SampleEventArgs> SampleSelected;

        public static void RaiseSampleSelected(Sample sample)
        {
            SampleSelected?.Invoke(null, new SampleEventArgs(sample));
        }
    }
}
