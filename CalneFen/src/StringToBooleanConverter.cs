using System;
using System.Globalization;
using Xamarin.Forms;

namespace CalneFen
{
    /// <summary>
    /// True when the bound string has text, so the view showing it is visible.
    /// </summary>
    public class StringToBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !string.IsNullOrEmpty(value as string);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
