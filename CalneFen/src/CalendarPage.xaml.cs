/*
 * Shows a week of events as a grid of day views whose width can be pinched between the screen
 * width and 2000. On construction, and again whenever any day view raises OnEventsChanged,
 * UpdateWithEvents reloads events for the page's mode from Db. It relabels and recolors each day
 * view by its position in the grid, clears their event lists and refills them from each event's
 * weekday flags. The mode chosen at construction sets the title, filters the query and is passed
 * to the page opened from the toolbar.
 */
using Xamarin.Forms;
using System.Collections.Generic;
using System;
using XLog;

namespace CalneFen
{
    public partial class CalendarPage : MR.Gestures.ContentPage
    {
        protected static readonly Logger Log = LogManager.Default.GetLogger("CalendarPage");

        /// <summary>
        /// Bounds for the pinch zoom: the grid never gets narrower than the screen nor wider than
        /// _maxScaleWidth.
        /// </summary>
        private double _minScaleWidth;
        private double _maxScaleWidth;
        /// <summary>
        /// Set once in the constructor; it filters the Db query and is passed to
        /// ActivateSchedulePage.
        /// </summary>
        private CalenderMode _calenderMode = CalenderMode.SCHOOLMODE;

        /// <summary>
        /// Bindable mode with default SCHOOLMODE and two-way binding; the page's own logic reads
        /// _calenderMode, not this property.
        /// </summary>
        public static readonly BindableProperty ModeProperty = BindableProperty.Create(nameof(Mode), typeof(CalenderMode), typeof(CalendarDayView), CalenderMode.SCHOOLMODE, defaultBindingMode: BindingMode.TwoWay);

        public CalenderMode Mode
        {
            get { return (CalenderMode)GetValue(ModeProperty); }
            set { SetValue(ModeProperty, value); }
        }

        public CalendarPage () : this (CalenderMode.SCHOOLMODE)
        {
        }

        public CalendarPage (CalenderMode mode)
        {
            InitializeComponent();

            // Must be set before UpdateWithEvents below, because the event query is filtered by
            // it.
            _calenderMode = mode;

            if (mode == CalenderMode.SCHOOLMODE)
            {
                Title = AppResources.SchoolMode;
            }
            else
            {
                Title = AppResources.DefaultMode;
            }

            UpdateWithEvents();

            _minScaleWidth = Globals.ScreenWidth;
            _maxScaleWidth = 2000;

            calendarGrid.WidthRequest = _minScaleWidth;

            // DeltaScale is the change since the previous pinch event, so the width is multiplied
            // by it: at 400 with DeltaScale 1.1, 400 + 0.1 × 400 = 440. The result is then clamped
            // to the min and max width.
            Pinching += (sender, e) =>
            {
                _currentScale += (e.DeltaScale - 1) * _currentScale;

                _currentScale = Math.Max(_minScaleWidth, Math.Min(_maxScaleWidth, _currentScale));

                calendarGrid.WidthRequest = _currentScale;
            };



            ToolbarItems.Add(new ToolbarItem
            {
                Icon = "sent",
                Text = AppResources.NewDoodle,
                Command = new Command (async () =>
                {
                    await App.Navigation.PushModalAsync (new ActivateSchedulePage (_calenderMode));
                })
            });
        }

        /// <summary>
        /// Field initializers run before the constructor body, so the pinch starts from the screen
        /// width, matching the grid's initial WidthRequest.
        /// </summary>
        private double _currentScale = Globals.ScreenWidth;

        List<CalendarDayView> days = new List<CalendarDayView>();

        void UpdateWithWeekDays()
        {
            UpdateWithWeekDays(calendarGrid);
        }

        public void UpdateWithEvents()
        {
            UpdateWithEvents(calendarGrid);
        }

        /// <summary>
        /// Empties each day view's Events collection; children that are not CalendarDayView are
        /// skipped.
        /// </summary>
        public void ClearAllEventsFromUI(Grid grid)
        {
            foreach (var child in grid.Children)
            {
                if (child is CalendarDayView)
                {
                    var day = child as CalendarDayView;

                    day.CalendarDayViewModel.Events.Clear();
                }
            }
        }

        /// <summary>
        /// Assigns label, weekday and colors by the child's position in grid.Children, so the
        /// grid's child order decides which column is which day.
        /// </summary>
        public void UpdateWithWeekDays(Grid grid)
        {
            // The counter starts at -1 and is incremented for every child, day view or not, so the
            // child at position i gets counter i - 1.
            int counter = -1;
            foreach (var child in grid.Children)
            {
                if (child is CalendarDayView)
                {
                    var day = child as CalendarDayView;

                    day.CalendarDayViewModel.Day = ParseWeekday(counter);
                    int offset = 1;
                    // Maps the counter to DayOfWeek numbering (Sunday = 0): counter 0 gives 1
                    // (Monday), counter 5 gives 6 (Saturday), counter 6 gives 7, which wraps to 0
                    // (Sunday).
                    int modulo = counter + offset == 7 ? 0 : counter + offset;
                    day.CalendarDayViewModel.Weekday = (DayOfWeek)modulo;
                    day.CalendarDayViewModel.BackgroundColor = ParseDayColor(counter);
                    day.CalendarDayViewModel.TextColor = ParseDayTextColor(counter);

                    // Each change in a day view reloads every column from the database. This runs on
                    // every reload, so the handler is taken off first to keep it subscribed once.
                    day.OnEventsChanged -= Day_OnEventsChanged;
                    day.OnEventsChanged += Day_OnEventsChanged;
                }
                counter++;
            }
        }

        void Day_OnEventsChanged(object sender, EventArgs e)
        {
            UpdateWithEvents();
        }

        /// <summary>
        /// Runs synchronously despite async; the week-day pass also re-subscribes each view's
        /// change handler before events are redistributed.
        /// </summary>
        public async void UpdateWithEvents(Grid grid)
        {
            // Fetched before the lists are cleared; only events for the page's mode are returned.
            var events = Db.Instance.GetEvents(_calenderMode);


			UpdateWithWeekDays(calendarGrid);

            ClearAllEventsFromUI(calendarGrid);

            foreach (var ev in events) //Loop through all events
            {
                foreach (var child in grid.Children) //Loop through all calenderdays
                {
                    if (child is CalendarDayView)
                    {
                        // An event is added to every day view whose Weekday matches one of its set
                        // flags, so an event flagged Monday and Friday appears in both columns.
                        if (ev.Monday && (child as CalendarDayView).CalendarDayViewModel.Weekday == DayOfWeek.Monday)
                        {
                            (child as CalendarDayView).CalendarDayViewModel.Events.Add(ev);
                        }
                        if (ev.Tuesday && (child as CalendarDayView).CalendarDayViewModel.Weekday == DayOfWeek.Tuesday)
                        {
                            (child as CalendarDayView).CalendarDayViewModel.Events.Add(ev);
                        }
                        if (ev.Wednesday && (child as CalendarDayView).CalendarDayViewModel.Weekday == DayOfWeek.Wednesday)
                        {
                            (child as CalendarDayView).CalendarDayViewModel.Events.Add(ev);
                        }
                        if (ev.Thursday && (child as CalendarDayView).CalendarDayViewModel.Weekday == DayOfWeek.Thursday)
                        {
                            (child as CalendarDayView).CalendarDayViewModel.Events.Add(ev);
                        }
                        if (ev.Friday && (child as CalendarDayView).CalendarDayViewModel.Weekday == DayOfWeek.Friday)
                        {
                            (child as CalendarDayView).CalendarDayViewModel.Events.Add(ev);
                        }
                        if (ev.Saturday && (child as CalendarDayView).CalendarDayViewModel.Weekday == DayOfWeek.Saturday)
                        {
                            (child as CalendarDayView).CalendarDayViewModel.Events.Add(ev);
                        }
                        if (ev.Sunday && (child as CalendarDayView).CalendarDayViewModel.Weekday == DayOfWeek.Sunday)
                        {
                            (child as CalendarDayView).CalendarDayViewModel.Events.Add(ev);
                        }

                    }
                }
            }
        }

        public void updatePriority(IList<Event> events)
        {
        }

        /// <summary>
        /// diff is today's day of month minus the weekday number, i.e. the day of this week's
        /// Sunday: on a Wednesday the 10th, diff is 7 and days 7 through 14 of the same month and
        /// year count as this week.
        /// </summary>
        bool IsInSameWeek(DateTime dt)
        {
            DateTime today = DateTime.Now;
            DayOfWeek todayWeekday = today.DayOfWeek;

            int diff = today.Day - (int)todayWeekday;
            bool inSameWeek = false;

            if (today.Year == dt.Year && today.Month == dt.Month && dt.Day >= diff && dt.Day <= diff + 7)
            {
                inSameWeek = true;
            }
            else
            {
                inSameWeek = false;
            }

            return inSameWeek;
        }

        /// <summary>
        /// Uses the same counter-to-weekday mapping as UpdateWithWeekDays; a counter of 7 or more
        /// gives no match and returns null.
        /// </summary>
        string ParseWeekday(int counter)
        {
            int offset = 1;
            int modulo = counter + offset == 7 ? 0 : counter + offset;

            if (modulo == 1)
            {
                return AppResources.Monday;
            }
            else if (modulo == 2)
            {
                return AppResources.Tuesday;
            }
            else if (modulo == 3)
            {
                return AppResources.Wednesday;
            }
            else if (modulo == 4)
            {
                return AppResources.Thursday;
            }
            else if (modulo == 5)
            {
                return AppResources.Friday;
            }
            else if (modulo == 6)
            {
                return AppResources.Saturday;
            }
            else if (modulo == 0)
            {
                return AppResources.Sunday;
            }

            return null;
        }

        Color ParseDayColor(int counter)
        {
            int offset = 1;
            int modulo = counter + offset == 7 ? 0 : counter + offset;

            // Today's check comes first, so the current day gets the highlight color even when it
            // falls on a weekend.
            if (modulo == (int)DateTime.Now.DayOfWeek)
            {
                return ExportedColors.RobotRebel;
            }
            else if (modulo == 6 || modulo == 0) //saturday and sunday
            {
                return Color.FromHex("#323232");
            }
            return Color.White;
        }

        Color ParseDayTextColor(int counter)
        {
            int offset = 1;
            int modulo = counter + offset == 7 ? 0 : counter + offset;

            // Weekend days and today have dark backgrounds in ParseDayColor, so they get the
            // inverse text color.
            if (modulo == 6 || modulo == 0 || modulo == (int)DateTime.Now.DayOfWeek)
            {
                return ExportedColors.InverseTextColor;
            }

            return ExportedColors.BaseTextColor;
        }
    }
}
