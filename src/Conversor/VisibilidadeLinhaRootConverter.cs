/*
 * Turns an int into a bool that is true only when the value equals 3, for bool targets. Other
 * inputs and other target types pass through unchanged.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace BasicFertil.Conversor
{
    public class VisibilidadeLinhaRootConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (targetType == typeof(bool))
            {
                if (value is int)
                {
                    int c_iValue = (int)value;
                    // The 3 is fixed here rather than configurable, so an input of 2 or 4 gives
                    // false.
                    return c_iValue == 3 ? true : false;
                }
                else
                {
                    return value;
                }
            }
            else
            {
                return value;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // ConvertBack throws, so only one-way bindings work.
            throw new NotSupportedException();
        }
    }
}
