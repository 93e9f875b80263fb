/*
 * Shows a modal page listing the registered children so that schedules can be activated for the
 * calendar mode passed to the constructor. Each time the page appears, the list is rebuilt from
 * the database registrations. Saving hands the work to the view model, and closing pops the modal.
 */
using System;
using Xamarin.Forms;
using System.Collections.ObjectModel;


namespace CalneFen
{
    public partial class ActivateSchedulePage : ContentPage
    {
        static readonly XLog.Logger Log = XLog.LogManager.Default.GetLogger("ActivateSchedulePage");

        /// <summary>
        /// Yields null if BindingContext holds any other type, which is why the save handler checks
        /// it.
        /// </summary>
        ActivateScheduleViewModel ViewModel
        {
            get { return BindingContext as ActivateScheduleViewModel; }
        }

        public ActivateSchedulePage(CalenderMode calendarMode)
        {
            InitializeComponent();
            BindingContext = new ActivateScheduleViewModel();
            ViewModel.ActivationCalenderMode = calendarMode;

            list.ItemTemplate = new DataTemplate(typeof(ActivateScheduleCell));
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            var items = new ObservableCollection<MissionControlListItem>();

			var registrations = Db.Instance.GetRegistrations();
			foreach (var r in registrations)
			{
				// Registrations whose ChildId is zero or negative are left out of the list.
				if (r.ChildId > 0)
				{
					items.Add(new MissionControlListItem
					{
						Name = r.FirstName,
						Image = r.Avatar,
						CustomerId = r.ChildId,
						DeviceId = r.BelnotiaId,
						Aspect = Aspect.AspectFit,
						Padding = new Thickness(10, 0, 10, 0),
						Battery = 100,
						IsOwnChild = true
					});
				}
			}

			// Replaces the whole collection, so returning to the page shows current registrations.
			ViewModel.ListItems = items;
		}

		public async void OnSaveButtonTapped(object sender, EventArgs e)
		{
            if (ViewModel != null)
            {
                await ViewModel.ActivateSchedules();
            }
            else
            {
                Log.Error("ViewModel is not set!");
            }

        }

		private async void OnCloseButtonClicked(object sender, EventArgs e)
		{
			await App.Navigation.PopModalAsync(true);
		}
    }
}
