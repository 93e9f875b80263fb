using System.ComponentModel;

namespace CalneFen
{
    /// <summary>
    /// Base of the stored models and view models: setters call RaisePropertyChanged so bound views
    /// refresh. It has no public properties, so sqlite-net adds no columns for it.
    /// </summary>
    public class BaseModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
