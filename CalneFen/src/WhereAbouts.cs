/*
 * A tracked position entry for the map, holding location, labels, accuracy, icon, customer and
 * time; most setters raise PropertyChanged.
 */
using System;
using System.ComponentModel;
using Xamarin.Forms;


namespace CalneFen
{
    /// <summary>
    /// No Equals override, so lookups such as IndexOf in CustomMap match by reference only.
    /// </summary>
    public class WhereAbouts : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;


        Position _location;
        

        public Position Location
        {
            get { return _location; }
            set { _location = value; RaisePropertyChanged("Location"); }
        }
        
        string _title;

        public string Title
        {
            get { return _title; }
            set { _title = value; RaisePropertyChanged("Title"); }
        }
        

        string _snippet;

        public string Snippet
        {
            get { return _snippet; }
            set { _snippet = value; RaisePropertyChanged("Snippet"); }
        }

        double _accuracy;

        /// <summary>
        /// Accuracy is the value CustomMap.UpdatePosition and UpdateHomeMarker copy in on each
        /// update.
        /// </summary>
        public double Accuracy
        {
            get { return _accuracy; }
            set { _accuracy = value; }
        }

        bool _draggable;

        public bool Draggable
        {
            get { return _draggable; }
            set { _draggable = value; RaisePropertyChanged("Draggable"); }
        }

        bool _showsnippet;

        public bool ShowSnippet
        {
            get { return _showsnippet; }
            set { _showsnippet = value; RaisePropertyChanged("ShowSnippet"); }
        }
        /// <summary>
        /// Each instance starts with its own Image whose source is the "homeicon" resource;
        /// CustomMap.UpdatePosition replaces it with the avatar or with null.
        /// </summary>
        Image _icon = new Image { Source = "homeicon" };

        public Image Icon
        {
            get { return _icon; }
            set { _icon = value; RaisePropertyChanged("Icon"); }
        }

        int _customerId;

        public int CustomerId
        {
            get { return _customerId; }
            set { _customerId = value; RaisePropertyChanged("CustomerId"); }
        }
        
        DateTime _timestamp;

        public DateTime Timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; RaisePropertyChanged("Timestamp"); }
        }
        
        /// <summary>
        /// Raises nothing when no handler is attached; the name passed must match the property it
        /// reports.
        /// </summary>
        void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
