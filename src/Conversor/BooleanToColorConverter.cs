/*
 * Maps a bound bool to one of two settable colors for Xamarin.Forms bindings. Conversion runs one
 * way only, because ConvertBack throws.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace BasicFertil.Conversor
{
    public class BooleanToColorConverter : IValueConverter
    {
        public Color ColorWhenTrue { get; set; }
        public Color ColorWhenFalse { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A color is chosen only when the value is a bool and the target is Color, so false
            // gives ColorWhenFalse. Any other input falls back to ColorWhenTrue.
            if (targetType == typeof(Color) && value is bool)
            {
                bool isTrue = (bool)value;
                return isTrue ? ColorWhenTrue : ColorWhenFalse;
            }
            return ColorWhenTrue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
