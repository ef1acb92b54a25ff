using System;
using System.Globalization;
using Xamarin.Forms;

namespace BasicFertil.Conversor
{
    public class ConversorMultiploQuantidadeAtualTanque : IMultiValueConverter
    {
        private object[] originalValues = new object[3];

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            object resultado;
            if (values != null && values.Length == 3)
            {
                originalValues[0] = values[0] ?? 1.0;
                originalValues[1] = values[1] ?? 0.0;
                originalValues[2] = values[2];

                double? value1 = (double)originalValues[0];
                double? value2 = (double)originalValues[1];
                double? value3 = (double?)originalValues[2];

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
            return originalValues;
        }
    }
}
