/*
 * Shows one weekday's events from its own view model in a list and opens them in AddEventPage.
 * Tapping an item opens that event modally. A long press vibrates and opens a modal page to create
 * an event for the model's Weekday in the current Mode. Both modal pages pass their
 * OnEventsChanged on through this view's OnEventsChanged, with this view as sender, and a count
 * label follows changes to Events.
 */
using System;
using Xamarin.Forms;

namespace CalneFen
{
    public partial class CalendarDayView : MR.Gestures.ContentView
    {
        /// <summary>
        /// Defaults to SCHOOLMODE and binds two-way; the value is handed to AddEventPage when a
        /// long press creates a new event.
        /// </summary>
        public static readonly BindableProperty ModeProperty =
            BindableProperty.Create("Mode", typeof(CalenderMode), typeof(CalendarDayView), CalenderMode.SCHOOLMODE, BindingMode.TwoWay);

        public event EventHandler OnEventsChanged;

        public CalenderMode Mode
        {
            get { return (CalenderMode)GetValue(ModeProperty); }
            set { SetValue(ModeProperty, value); }
        }

        public CalendarDayViewModel CalendarDayViewModel { get; private set; }

        public CalendarDayView()
        {
            InitializeComponent();
            CalendarDayViewModel = new CalendarDayViewModel();
            BindingContext = CalendarDayViewModel;
            
            // The list reads the view model's Events collection directly, so later collection
            // changes reach it without resetting ItemsSource.
            DayListView.ItemsSource = CalendarDayViewModel.Events;

            DayListView.ItemTapped += DayListView_ItemTapped;
            LongPressing += CalendarDayView_LongPressing;

            // The count label is set only on collection changes, not here at construction.
            CalendarDayViewModel.Events.CollectionChanged += Events_CollectionChanged;
        }

        /// <summary>
        /// Pushes onto the navigation stack rather than modally and does not subscribe to
        /// OnEventsChanged, unlike the tap and long-press paths.
        /// </summary>
        public async void OnEdit(object sender, EventArgs e)
        {
            var mi = ((MenuItem)sender);
            var evt = mi.CommandParameter as Event;

            await Navigation.PushAsync(new AddEventPage(evt));
        }

        private void Events_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if(CalendarDayViewModel.Events.Count > 0)
            {
                // With 3 events this gives " 3 " followed by the localized Activities text.
                LabelCount.Text = $" {CalendarDayViewModel.Events.Count} {AppResources.Activities}";
            }
            else
            {
                LabelCount.Text = string.Empty;
            }
        }

        private void CalendarDayView_LongPressing(object sender, MR.Gestures.LongPressEventArgs e)
        {
            // Runs on the main thread because it pushes a page.
            Device.BeginInvokeOnMainThread(async () =>
            {
                if (Device.RuntimePlatform == Device.Android)
                {
                    // The null-conditional call skips vibration when no ILocalNotification is
                    // registered.
                    DependencyService.Get<ILocalNotification>()?.Vibrate(300);
                }
                else
                {
                    Plugin.Notifications.CrossNotifications.Current.Vibrate(300);
                }

                var addEventPage = new AddEventPage(((CalendarDayView)sender).CalendarDayViewModel.Weekday, Mode);
                addEventPage.OnEventsChanged += (s, f) => OnEventsChanged?.Invoke(this, f);
                await Navigation.PushModalAsync(addEventPage, true);

            });
        }

        private async void DayListView_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            var addEventPage = new AddEventPage((Event)e.Item);
            addEventPage.OnEventsChanged += (s, f) => OnEventsChanged?.Invoke(this, f);
            await Navigation.PushModalAsync(addEventPage, true);
        }

        /// <summary>
        /// Only shows the localized DeleteHint alert.
        /// </summary>
        public async void OnDelete(object sender, EventArgs e)
        {
            Acr.UserDialogs.UserDialogs.Instance.Alert(AppResources.DeleteHint);
        }
    }
}
