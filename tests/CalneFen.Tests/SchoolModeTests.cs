using System;
using System.Linq;
using Acr.UserDialogs;
using MR.Gestures;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace CalneFen.Tests
{
    /// <summary>
    /// Issue 13: school mode from the menu: the week calendar, its events, and sending the schedule to the watches.
    /// </summary>
    public class SchoolModeTests
    {
        /// <summary>
        /// A long press on Wednesday adds a school-mode event (presets, the user's end time, weekdays and icon) that is
        /// stored and shown on its weekdays; tapping it edits it; "Delete" shows the hint; a pinch zooms the grid.
        /// </summary>
        [Fact]
        public void AnEventAddedOnTheCalendarIsStoredAndShown()
        {
            AppProcess.Run(AddAnEvent);
        }

        static void AddAnEvent()
        {
            var family = Family.Start();
            try
            {
                var calendar = OpenSchoolMode();
                var days = calendar.FindByName<Grid>("calendarGrid").Children.OfType<CalendarDayView>().ToList();

                days.Single(d => d.CalendarDayViewModel.Weekday == DayOfWeek.Wednesday).RaiseLongPressing(new LongPressEventArgs());
                var add = WaitFor<AddEventPage>();
                Assert.Equal(AppResources.AddSchoolModeDescription, add.FindByName<Entry>("description").Text);
                add.FindByName<TimePicker>("EndTime").Time = new TimeSpan(13, 15, 0);
                add.FindByName<Switch>("friday").IsToggled = false;
                var icon = add.FindByName<Xamarin.Forms.Image>("icon");
                ((TapGestureRecognizer)icon.GestureRecognizers.Single()).SendTapped(icon);
                var icons = (DLToolkit.Forms.Controls.FlowListView)WaitFor<IconSelectorPage>().Content;
                icons.RaiseFlowItemTapped(icons.FlowItemsSource.Cast<Icon>().Single(i => i.Name == "icon_school_house"));
                Assert.Same(add, WaitFor<AddEventPage>());
                Save(add);
                WaitFor<CalendarPage>();

                var saved = Db.Instance.GetEvents(CalenderMode.SCHOOLMODE).Single();
                Assert.Equal(("icon_school_house", AppResources.AddSchoolModeLabel, new TimeSpan(8, 30, 0), new TimeSpan(13, 15, 0)),
                    (saved.Icon, saved.Location, saved.StartTime, saved.EndTime));
                Assert.Equal(new[] { true, true, true, true, false, false, false },
                    new[] { saved.Monday, saved.Tuesday, saved.Wednesday, saved.Thursday, saved.Friday, saved.Saturday, saved.Sunday });
                Assert.Equal(new[] { 1, 1, 1, 1, 0, 0, 0 }, days.Select(d => d.CalendarDayViewModel.Events.Count(e => e.ID == saved.ID)));

                // Tapping the event on Monday opens it for editing; Save stores the change and the grid shows it.
                var monday = days.Single(d => d.CalendarDayViewModel.Weekday == DayOfWeek.Monday).FindByName<ListView>("DayListView");
                monday.NotifyRowTapped(0);
                var edit = WaitFor<AddEventPage>();
                Assert.Equal(AppResources.EditEvent, edit.FindByName<Label>("DescriptionLabel").Text);
                edit.FindByName<Entry>("location").Text = "Room 12";
                Save(edit);
                WaitFor<CalendarPage>();
                Assert.Equal("Room 12", Db.Instance.GetEvents(CalenderMode.SCHOOLMODE).Single().Location);
                Assert.Equal(new[] { "Room 12" }, days.SelectMany(d => d.CalendarDayViewModel.Events).Select(e => e.Location).Distinct());

                // "Delete" in the event's menu shows the hint.
                var row = (ViewCell)((ITemplatedItemsView<Cell>)monday).TemplatedItems[0];
                ((IMenuItemController)row.ContextActions.Single(m => m.Text == "Delete")).Activate();
                Assert.True(Launcher.MainLoop.RunUntil(() => Shown(AppResources.DeleteHint), Family.Wait));

                // A pinch widens the grid in proportion, no wider than 2000 and no narrower than the screen.
                var grid = calendar.FindByName<Grid>("calendarGrid");
                calendar.RaisePinching(new PinchEventArgs(1.5));
                Assert.Equal(Globals.ScreenWidth * 1.5, grid.WidthRequest, 6);
                calendar.RaisePinching(new PinchEventArgs(10));
                Assert.Equal(2000, grid.WidthRequest);
                calendar.RaisePinching(new PinchEventArgs(0.01));
                Assert.Equal(Globals.ScreenWidth, grid.WidthRequest);
            }
            finally
            {
                family.Stop();
            }
        }

        /// <summary>
        /// The toolbar's ActivateSchedulePage, with the schedule switched on for one child and off for the other: Save
        /// sends the school-mode events to the first child's watch and "" to the second's, then says the settings are saved.
        /// </summary>
        [Fact]
        public void TheScheduleIsSentToTheWatchOfTheChildSwitchedOn()
        {
            AppProcess.Run(ActivateForOneChild);
        }

        static void ActivateForOneChild()
        {
            var family = Family.Start(secondChild: true);
            try
            {
                Db.Instance.SaveEvent(new Event
                {
                    EventType = CalenderMode.SCHOOLMODE, Icon = "icon_lock", Description = "School", Location = "Oudegracht",
                    StartTime = new TimeSpan(8, 30, 0), EndTime = new TimeSpan(14, 0, 0), Monday = true, Friday = true
                });
                var calendar = OpenSchoolMode();

                calendar.ToolbarItems.Single().Command.Execute(null);
                var activate = WaitFor<ActivateSchedulePage>();
                var rows = ((ITemplatedItemsView<Cell>)activate.FindByName<ListView>("list")).TemplatedItems.Cast<ActivateScheduleCell>().ToList();
                Assert.Equal(2, rows.Count);
                rows.Single(r => ((MissionControlListItem)r.BindingContext).CustomerId == family.Child).FindByName<Switch>("switcher").IsToggled = true;
                var save = ((StackLayout)((Grid)((StackLayout)activate.Content).Children[1]).Children[1]).Children.OfType<Button>().Single();
                ((IButtonController)save).SendClicked();
                Assert.True(Launcher.MainLoop.RunUntil(() => Shown(AppResources.SettingsSaved), Family.Wait));

                var settings = family.State("settings");
                var on = settings.Single(s => (int)s["customerid"] == family.Child);
                var off = settings.Single(s => (int)s["customerid"] == family.Child2);
                Assert.Equal((family.Watch, "SCHOOLMODE"), ((int)on["deviceid"], (string)on["parameter"]));
                var sent = JArray.Parse((string)on["value"]).Single();
                Assert.Equal(("School", "Oudegracht", true, false, true), ((string)sent["Description"], (string)sent["Location"],
                    (bool)sent["Monday"], (bool)sent["Tuesday"], (bool)sent["Friday"]));
                Assert.Equal((family.Watch2, "SCHOOLMODE", ""), ((int)off["deviceid"], (string)off["parameter"], (string)off["value"]));
            }
            finally
            {
                family.Stop();
            }
        }

        /// <summary>The menu's SchoolMode entry, chosen as a tap on it does.</summary>
        static CalendarPage OpenSchoolMode()
        {
            var menu = (MainMenu)Family.Root.Master;
            var entries = menu.FindByName<ListView>("sampleListView");
            entries.SelectedItem = ((SamplesViewModel)menu.BindingContext).SamplesGroupedByCategory
                .SelectMany(g => g).Single(s => s.Name == AppResources.SchoolMode);
            return WaitFor<CalendarPage>();
        }

        static T WaitFor<T>() where T : Page
        {
            Assert.True(Launcher.MainLoop.RunUntil(() => Launcher.PageInFront is T, Family.Wait), "front: " + Launcher.PageInFront);
            return (T)Launcher.PageInFront;
        }

        static void Save(AddEventPage page)
        {
            var save = ((Grid)((StackLayout)page.Content).Children[2]).Children.OfType<Button>().Single();
            ((IButtonController)save).SendClicked();
        }

        static bool Shown(string message)
        {
            return Family.Dialogs().Any(d => d.Message == message);
        }
    }
}
