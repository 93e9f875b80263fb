/*
 * Shows the play button only for voice messages: the bound message type maps to true for VOICE and
 * false for every other type.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace CalneFen
{
    public class PlayButtonVisibleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value must be a boxed MessageType; anything else throws on the cast.
            if ((ChatProcessing.MessageType)value == ChatProcessing.MessageType.VOICE)
            {
                return true;
            }
            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
