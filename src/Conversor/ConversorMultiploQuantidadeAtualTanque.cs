/*
 * Multi-binding converter that returns the second bound value divided by the first, times the
 * third, as a nullable double. It stores the last inputs so ConvertBack can hand them back.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace BasicFertil.Conversor
{
    public class ConversorMultiploQuantidadeAtualTanque : IMultiValueConverter
    {
        /// <summary>
        /// This array is shared between calls: each Convert overwrites it, and ConvertBack returns
        /// whatever it holds at that moment.
        /// </summary>
        private object[] originalValues = new object[3];

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            object resultado;
            if (values != null && values.Length == 3)
            {
                // A null first input becomes 1.0 and a null second input becomes 0.0, but a null
                // third input stays null.
                originalValues[0] = values[0] ?? 1.0;
                originalValues[1] = values[1] ?? 0.0;
                originalValues[2] = values[2];

                double? value1 = originalValues[0] is IConvertible v1 ? System.Convert.ToDouble(v1) : 1.0;
                double? value2 = originalValues[1] is IConvertible v2 ? System.Convert.ToDouble(v2) : 0.0;
                // A third input that is null or not IConvertible gives null, and lifted nullable
                // arithmetic then makes the whole product null.
                double? value3 = originalValues[2] is IConvertible v3 ? System.Convert.ToDouble(v3) : null;

                // Example: inputs 10, 5, 2 give 5 / 10 * 2 = 1.0. A first input of 0 gives
                // infinity or NaN rather than an exception.
                resultado = value2 / value1 * value3;
            }
            else
            {
                resultado = 0;
            }


            return resultado;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            // Returns the array filled by the most recent Convert, so the sources get back those
            // earlier inputs, not values derived from the edited result.
            return originalValues;
        }
    }
}
