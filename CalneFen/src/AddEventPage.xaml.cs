/*
 * Shows a Xamarin.Forms page for adding or editing a calendar event, backed by an
 * AddEventViewModel. The parameterless constructor sets that view model as BindingContext, and the
 * other two constructors chain to it before changing anything. Editing passes in an existing
 * Event. Adding passes a day and a mode, and school mode presets the text, times and weekdays.
 * Saving writes the event through Db, raises OnEventsChanged, then closes the modal.
 */
using System;
using XLog;
using UXDivers.Artina.Shared;
using Xamarin.Forms;

namespace CalneFen
{
	public partial class AddEventPage : ContentPage
	{
		static readonly Logger Log = LogManager.Default.GetLogger("AddEventPage");

		public event EventHandler OnEventsChanged;

		/// <summary>
		/// Casts BindingContext on every access, so this only works while the binding context is
		/// still an AddEventViewModel.
		/// </summary>
		public AddEventViewModel ViewModel { get { return (AddEventViewModel)BindingContext; } }

		public AddEventPage(Event evt)
			: this()
		{
			DescriptionLabel.Text = AppResources.EditEvent;
			// The view model's event is replaced by the given instance, so edits change that
			// object itself.
			ViewModel.NewEvent = evt;
		}

        public AddEventPage(DayOfWeek day, CalenderMode mode)
            : this()
        {
            ViewModel.NewEvent.EventType = mode;
            // School mode ignores the day argument: it locks both text fields, sets 8:30 to 14:00
            // on Monday through Friday, and returns early.
            if (mode == CalenderMode.SCHOOLMODE)
            {
                DescriptionLabel.Text = AppResources.AddSchoolModeEvent;
                ViewModel.NewEvent.Icon = "icon_lock";
                description.Text = AppResources.AddSchoolModeDescription;
                location.Text = AppResources.AddSchoolModeLabel;
                description.IsEnabled = false;
                location.IsEnabled = false;
                StartTime.Time = new TimeSpan(8, 30,0);
                EndTime.Time = new TimeSpan(14, 0, 0);
                ViewModel.NewEvent.Monday = true;
                ViewModel.NewEvent.Tuesday = true;
                ViewModel.NewEvent.Wednesday = true;
                ViewModel.NewEvent.Thursday = true;
                ViewModel.NewEvent.Friday = true;
                return;
            }
            // Otherwise only the chosen day's flag is set; any day not matched above falls through
            // to Sunday.
            if (day == DayOfWeek.Monday)
            {
                ViewModel.NewEvent.Monday = true;
                return;
            }
            if (day == DayOfWeek.Tuesday)
            {
                ViewModel.NewEvent.Tuesday = true;
                return;
            }
            if (day == DayOfWeek.Wednesday)
            {
                ViewModel.NewEvent.Wednesday = true;
                return;
            }
            if (day == DayOfWeek.Thursday)
            {
                ViewModel.NewEvent.Thursday = true;
                return;
            }
            if (day == DayOfWeek.Friday)
            {
                ViewModel.NewEvent.Friday = true;
                return;
            }
            if (day == DayOfWeek.Saturday)
            {
                ViewModel.NewEvent.Saturday = true;
                return;
            }
            ViewModel.NewEvent.Sunday = true;
		}

		public AddEventPage()
		{
			InitializeComponent();
			BindingContext = new AddEventViewModel();
		}

		async void OnCloseButtonClicked(object sender, EventArgs e)
		{
			await App.Navigation.PopModalAsync();
		}

		async void OnIconTapped(object sender, EventArgs e)
		{
			var selector = new IconSelectorPage();
			// The selected icon's Name becomes the event's Icon when the selector reports a
			// choice.
			selector.OnItemSelected += (selected) => ViewModel.NewEvent.Icon = selected.Name;
			await Navigation.PushModalAsync(selector);
		}

		async void OnAddEventButtonClicked(object sender, EventArgs e)
		{
			// Saving comes before OnEventsChanged, so handlers run after SaveEvent has returned.
			Db.Instance.SaveEvent(ViewModel.NewEvent);
			if(OnEventsChanged != null)
			{
				OnEventsChanged(this, new EventArgs());
			}
			// A failed pop is logged, not rethrown.
			try
			{
				await App.Navigation.PopModalAsync();
			}catch{
				Log.Error("Could not pop modal in AddEvent!");
			}
		}
	}
}
