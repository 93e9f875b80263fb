/*
 * Makes the text pad visible only when the bound message type is TEXT, returning false for any
 * other type.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace CalneFen
{
    public class TextPadVisibleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if ((ChatProcessing.MessageType)value == ChatProcessing.MessageType.TEXT)
            {
                return true;
            }
            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Conversion runs one way; this throws if the binding pushes a value back.
            throw new NotImplementedException();
        }
    }
}
