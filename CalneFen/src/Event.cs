/*
 * A SQLite table row for a calendar event, whose properties, apart from the key, raise a change
 * notification when set so the same object can back bound views.
 */
using SQLite;
using System;

namespace CalneFen
{

    public class Event : BaseModel
    {
        /// <summary>
        /// sqlite-net fills this key on insert; it is the only property here that raises no change
        /// notification.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public int ID { get; set; }
        string _icon;
        public string Icon
        {
            get { return _icon; }
            set { _icon = value; RaisePropertyChanged("Icon"); }
        }
        string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; RaisePropertyChanged("Name"); }
        }
        CalenderMode _eventType;
        public CalenderMode EventType
        {
            get { return _eventType; }
            set { _eventType = value; RaisePropertyChanged("EventType"); }
        }
        /// <summary>
        /// The literal passed to RaisePropertyChanged must match the property name, so renaming a
        /// property means changing its string too; the backing field's spelling plays no part.
        /// </summary>
        string _desription;
        public string Description
        {
            get { return _desription; }
            set { _desription = value; RaisePropertyChanged("Description"); }
        }
        string _location;
        public string Location
        {
            get { return _location; }
            set { _location = value; RaisePropertyChanged("Location"); }
        }
        double _priority;
        public double Priority
        {
            get { return _priority; }
            set { _priority = value; RaisePropertyChanged("Priority"); }
        }
        /// <summary>
        /// Full DateTime values and separate TimeSpan start and end times are kept side by side;
        /// nothing in this class keeps them in step.
        /// </summary>
        DateTime _startDateTime;
        public DateTime StartDateTime
        {
            get { return _startDateTime; }
            set { _startDateTime = value; RaisePropertyChanged("StartDateTime"); }
        }
        DateTime _endDateTime;
        public DateTime EndDateTime
        {
            get { return _endDateTime; }
            set { _endDateTime = value; RaisePropertyChanged("EndDateTime"); }
        }
        /// <summary>
        /// A TimeSpan, with no date part.
        /// </summary>
        TimeSpan _startTime;
        public TimeSpan StartTime
        {
            get { return _startTime; }
            set { _startTime = value; RaisePropertyChanged("StartTime"); }
        }
        TimeSpan _endTime;
        public TimeSpan EndTime
        {
            get { return _endTime; }
            set { _endTime = value; RaisePropertyChanged("EndTime"); }
        }
        /// <summary>
        /// One flag per weekday, seven in all, each mapped to its own column and notified on its
        /// own.
        /// </summary>
        bool _monday;
        public bool Monday
        {
            get { return _monday; }
            set { _monday = value; RaisePropertyChanged("Monday"); }
        }
        bool _tuesday;
        public bool Tuesday
        {
            get { return _tuesday; }
            set { _tuesday = value; RaisePropertyChanged("Tuesday"); }
        }
        bool _wednesday;
        public bool Wednesday
        {
            get { return _wednesday; }
            set { _wednesday = value; RaisePropertyChanged("Wednesday"); }
        }
        bool _thursday;
        public bool Thursday
        {
            get { return _thursday; }
            set { _thursday = value; RaisePropertyChanged("Thursday"); }
        }
        bool _friday;
        public bool Friday
        {
            get { return _friday; }
            set { _friday = value; RaisePropertyChanged("Friday"); }
        }
        bool _saturday;
        public bool Saturday
        {
            get { return _saturday; }
            set { _saturday = value; RaisePropertyChanged("Saturday"); }
        }
        bool _sunday;
        public bool Sunday
        {
            get { return _sunday; }
            set { _sunday = value; RaisePropertyChanged("Sunday"); }
        }
       

    }
}
