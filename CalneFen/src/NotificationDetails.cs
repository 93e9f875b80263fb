/*
 * Defines a notification record stored as a SQLite table row, with an auto-incremented ID, an
 * indexed customer id for lookups, a notification id and its type. RaisePropertyChanged notifies
 * any attached handler and does nothing when none is attached.
 */
using System.ComponentModel;

using Xamarin.Forms;

using SQLite;

namespace CalneFen
{
    public class NotificationDetails : INotifyPropertyChanged
    {
        [PrimaryKey, AutoIncrement]
        public int ID { get; set; }

        public int NotificationId { get; set; }

        [Indexed]
        public int CustomerId { get; set; }

        public NotificationType MessageType { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
