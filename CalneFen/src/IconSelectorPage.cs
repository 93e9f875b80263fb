/*
 * Shows every icon from IconSelectorViewModel in a three-column grid. When an icon is tapped, it
 * reports that icon to any subscriber and then closes itself.
 */
using System;
using Xamarin.Forms;
using DLToolkit.Forms.Controls;

namespace CalneFen
{
    public class IconSelectorPage : ContentPage
    {
        public delegate void ItemSelectedEventHandler(Icon icon);
        public event ItemSelectedEventHandler OnItemSelected;

        IconSelectorViewModel ViewModel { get { return (IconSelectorViewModel)BindingContext; } }

        public IconSelectorPage()
        {
            // This must come before the list is built, because ViewModel casts BindingContext to
            // read the icon list.
            BindingContext = new IconSelectorViewModel();

            var flowListView = new FlowListView()
            {
                FlowColumnTemplate = new DataTemplate(typeof(IconSelectorItemTemplate)),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                SeparatorVisibility = SeparatorVisibility.None,
                BackgroundColor = ExportedColors.RobotRebel,
                FlowColumnCount = 3,
                FlowItemsSource = ViewModel.Icons
            };

            flowListView.FlowItemTapped +=
            async (object sender, ItemTappedEventArgs e) =>
            {
                var icon = (Icon)e.Item;
                
                if (OnItemSelected != null)
                    OnItemSelected(icon);
                
                // This pops a modal page, so the selector is meant to be shown with
                // PushModalAsync; the pop happens whether or not anyone subscribed to
                // OnItemSelected.
                await Navigation.PopModalAsync();
            };

            Content = flowListView;
        }
            
    }


    class IconColumnView : ContentView
    {
        public IconColumnView()
        {
            HorizontalOptions = LayoutOptions.FillAndExpand;
            VerticalOptions = LayoutOptions.FillAndExpand;
        }
    }


}
