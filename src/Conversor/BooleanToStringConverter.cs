/*
 * Turns a bound bool into one of two settable texts when the binding target is a string.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace BasicFertil.Conversor
{
    public class BooleanToStringConverter : IValueConverter
    {
        public string TextWhenTrue { get; set; }
        public string TextWhenFalse { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (targetType == typeof(string) && value is bool)
            {
                bool isTrue = (bool)value;
                return isTrue ? TextWhenTrue : TextWhenFalse;
            }
            // Any value that is not a bool, or any target that is not a string, passes through
            // unchanged. For example, null comes back as null.
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
