/*
 * Reports whether a button is in the pressed state, turning an EstadosDoBotao into a bool.
 */
using BasicFertil.Core.Estados;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace BasicFertil.Conversor
{
    public class EstadosDoBotaoToBoolean : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is EstadosDoBotao)
            {
                EstadosDoBotao aEstadosBotao = (EstadosDoBotao)value;
                // Only Pressionado gives true; every other state, including Desabilitado and Erro,
                // gives false.
                if (aEstadosBotao == EstadosDoBotao.Pressionado)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // Values that are not EstadosDoBotao, including null, are returned unchanged
                // rather than as false.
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
