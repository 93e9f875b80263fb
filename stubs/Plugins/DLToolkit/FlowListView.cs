// Stand-in for DLToolkit.Forms.Controls.FlowListView: a ListView that holds its column settings and raises FlowItemTapped; nothing is drawn.
using System;
using System.Collections;
using Xamarin.Forms;

namespace DLToolkit.Forms.Controls
{
    public class FlowListView : ListView
    {
        public static readonly BindableProperty FlowColumnTemplateProperty = BindableProperty.Create(nameof(FlowColumnTemplate), typeof(DataTemplate), typeof(FlowListView), null);

        public static readonly BindableProperty FlowColumnCountProperty = BindableProperty.Create(nameof(FlowColumnCount), typeof(int), typeof(FlowListView), 1);

        public static readonly BindableProperty FlowItemsSourceProperty = BindableProperty.Create(nameof(FlowItemsSource), typeof(IList), typeof(FlowListView), null);

        public event EventHandler<ItemTappedEventArgs> FlowItemTapped;

        public DataTemplate FlowColumnTemplate
        {
            get { return (DataTemplate)GetValue(FlowColumnTemplateProperty); }
            set { SetValue(FlowColumnTemplateProperty, value); }
        }

        public int FlowColumnCount
        {
            get { return (int)GetValue(FlowColumnCountProperty); }
            set { SetValue(FlowColumnCountProperty, value); }
        }

        public IList FlowItemsSource
        {
            get { return (IList)GetValue(FlowItemsSourceProperty); }
            set { SetValue(FlowItemsSourceProperty, value); }
        }

        /// <summary>
        /// What a tap on one item's cell does: raises FlowItemTapped with that item (for the host or a test).
        /// </summary>
        public void RaiseFlowItemTapped(object item)
        {
            FlowItemTapped?.Invoke(this, new ItemTappedEventArgs(null, item, FlowItemsSource?.IndexOf(item) ?? -1));
        }
    }
}
