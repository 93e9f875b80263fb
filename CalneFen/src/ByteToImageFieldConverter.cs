/*
 * Turns a bound byte array into an image source read from an in-memory stream. A null value gives
 * no image, and converting back throws, so it only suits one-way bindings.
 */
using System;
using System.Globalization;
using System.IO;
using Xamarin.Forms;

namespace CalneFen
{
    public class ByteToImageFieldConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            ImageSource rtn = null;

            if (value != null)
                rtn = ImageSource.FromStream(() =>
                {
                    // The factory wraps the same array in a fresh stream each time the image
                    // source asks for one.
                    return new MemoryStream((Byte[])value);
                });

            return rtn;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

    }
}
