/*
 * Turns an EnumNumOuTexto value into true when it equals the configured Apresentar member and
 * false otherwise.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

using PropertyChanged;

using BasicFertil.Core.ViewModel.EditarDados;

namespace BasicFertil.Conversor
{
    /// <summary>
    /// The PropertyChanged attribute adds change notification, so assigning Apresentar raises
    /// PropertyChanged.
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    public class ConverterEnumNumOuTextoBoolean : IValueConverter
    {
        public EnumNumOuTexto Apresentar { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is EnumNumOuTexto)
            {
                EnumNumOuTexto enumConfiguracao = (EnumNumOuTexto)value;
                return enumConfiguracao == this.Apresentar;
            }
            // Values of any other type, including null, pass through unchanged instead of becoming
            // false.
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The bool is not mapped back to an enum; the value is returned as received.
            return value;
        }
    }
}
