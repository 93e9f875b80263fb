/*
 * Sets up a blank event for the add-event screen and turns image name strings into
 * embedded-resource image sources for data binding.
 */
using System;
using Xamarin.Forms;


namespace CalneFen
{
    public class AddEventViewModel : BaseModel
    {
        private Event _newEvent;
        public Event NewEvent { get { return _newEvent; } set { _newEvent = value; RaisePropertyChanged("NewEvent"); } }

        public AddEventViewModel()
        {
            // Start and end both take the current time, so a new event has zero length until the
            // user edits it.
            NewEvent = new Event() { Icon = "icon_add", StartDateTime = DateTime.Now, EndDateTime = DateTime.Now };
        }
    }

    public class StringToImageSourceConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter,
                              System.Globalization.CultureInfo culture)
        {
            // A null value throws on ToString, and the catch turns that, like any failure loading
            // the resource, into a null image.
            try
            {
                var filename = value.ToString();

                if (filename == null)
                    return null;

                return ImageSource.FromResource(filename);
            }
            catch
            {
                return null;
            }
        }

        public object ConvertBack(object value, Type targetType,
                                  object parameter, System.Globalization.CultureInfo culture)
        {
            // Bindings that use this converter must be one-way, because writing a value back
            // throws.
            throw new NotImplementedException();
        }
    }

}
