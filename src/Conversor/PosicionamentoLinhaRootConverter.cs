/*
 * Returns one of two configurable integers, depending on whether the bound int equals Condicao,
 * when the target type is int.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace BasicFertil.Conversor
{
    public class PosicionamentoLinhaRootConverter : IValueConverter
    {
        /// <summary>
        /// All three properties default to 0, so with nothing set every int input returns 0.
        /// </summary>
        public int Condicao { get; set; }
        public int RetornoSeVerdadeiro { get; set; }
        public int RetornoSeFalso { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (targetType == typeof(int))
            {
                if (value is int)
                {
                    int c_iValue = (int)value;
                    // Example: with Condicao 3, RetornoSeVerdadeiro 1 and RetornoSeFalso 2, an
                    // input of 3 gives 1 and an input of 5 gives 2.
                    return (c_iValue == Condicao) ? RetornoSeVerdadeiro : RetornoSeFalso;
                }
                else
                {
                    // Non-int values pass through unchanged, as does any value when the target is
                    // not int.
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
            // Only one-way bindings are supported.
            throw new NotSupportedException();
        }
    }
}
