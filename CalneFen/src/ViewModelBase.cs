/*
 * Base for view models that notify bindings of property changes.
 */
using System.ComponentModel;

namespace CalneFen
{
    public class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public ViewModelBase()
        {
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            // Skips raising when no handler is subscribed, avoiding a null delegate call.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
