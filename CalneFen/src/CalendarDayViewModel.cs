/*
 * Holds the bindable state of one calendar day cell: its date, day label, weekday, colors and the
 * events on that day. Each setter stores the value and then raises PropertyChanged with the
 * property's name, so bound views refresh.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Xamarin.Forms;

namespace CalneFen
{
    public class CalendarDayViewModel : INotifyPropertyChanged
    {

        public event PropertyChangedEventHandler PropertyChanged;        

        private ObservableCollection<Event> _events;
        /// <summary>
        /// Assigning a new collection raises Events, while adding to or removing from it notifies
        /// only through the collection itself.
        /// </summary>
        public ObservableCollection<Event> Events { get { return _events; } set { _events = value; RaisePropertyChanged("Events"); } }

        private DateTime _date;
        //current date the date of the Calendar Day
        public DateTime Date { get { return _date; } set { _date = value; RaisePropertyChanged("Date"); } }    
        
        private string _day;
        public string Day { get { return _day; } set { _day = value; RaisePropertyChanged("Day"); } }
        
        private DayOfWeek _weekday;
        public DayOfWeek Weekday { get { return _weekday; } set { _weekday = value; RaisePropertyChanged("Weekday"); } }

        private Xamarin.Forms.Color _backgroundColor;
        public Xamarin.Forms.Color BackgroundColor { get { return _backgroundColor; } set { _backgroundColor = value; RaisePropertyChanged("BackgroundColor"); } }

        private Xamarin.Forms.Color _textColor;
        public Xamarin.Forms.Color TextColor { get { return _textColor; } set { _textColor = value; RaisePropertyChanged("TextColor"); } }

        public CalendarDayViewModel()
        {
            // This writes the field rather than the property, so no change notice fires during
            // construction, and Events is not null unless a caller later assigns null.
            _events = new ObservableCollection<Event>();            
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            // The handler is copied to a local first, so if a handler is removed on another thread
            // between the check and the call, the call does not hit null.
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
