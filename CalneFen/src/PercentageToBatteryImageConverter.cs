/*
 * Maps a battery percentage to the name of a battery image, for one-way bindings.
 */
using System;
using System.Text;
using Xamarin.Forms;

namespace CalneFen
{
    public class PercentageToBatteryImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {

            StringBuilder returnValue = new StringBuilder();
            // Batterystate sends pervcentage as > 0 unless it is charging...
            int v = (int)value;
            // Bands: 81–100 full, then 61–80, 41–60, 21–40 and 11–20 named by their upper bound,
            // 0–10 empty; 80 gives battery_80, 10 gives battery_empty. Above 100 gives unknown.
            if(v >=0 && v <= 100)
            {
                if (v > 80)
                {
                    returnValue.Append("battery_full");
                }
                else if (v > 60 && v <= 80)
                {
                    returnValue.Append("battery_80");
                }
                else if (v > 40 && v <= 60)
                {
                    returnValue.Append("battery_60");
                }
                else if (v > 20 && v <= 40)
                {
                    returnValue.Append("battery_40");
                }
                else if (v > 10 && v <= 20)
                {
                    returnValue.Append("battery_20");
                }
                else
                {
                    returnValue.Append("battery_empty");
                }

            }else if(v < 0)
            {
                
                returnValue.Append("battery_charging");
            }
            else
            {
                returnValue.Append("battery_unknown");
            }

            return returnValue.ToString();
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A two-way binding that writes back gets NotSupportedException.
            throw new NotSupportedException();
        }
    }
}
