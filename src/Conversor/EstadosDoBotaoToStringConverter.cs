/*
 * Maps a button state to label text from four string properties. Unlisted states get the
 * normal-state text, and other inputs pass through unchanged.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

using BasicFertil.Core.Estados;

namespace BasicFertil.Conversor
{
    public class EstadosDoBotaoToStringConverter : IValueConverter
    {
        /// <summary>
        /// There is no text property for Atencao, so that state reaches the default branch and
        /// shows TextoEstadoNormal.
        /// </summary>
        public string TextoEstadoDesabilitado { get; set; }
        public string TextoEstadoErro { get; set; }
        public string TextoEstadoNormal { get; set; }
        public string TextoEstadoPressionado { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (targetType == typeof(string))
            {
                // A value that is not a state, including null, is returned as is.
                if (value is EstadosDoBotao)
                {
                    EstadosDoBotao aEstadosBotao = (EstadosDoBotao)value;

                    switch (aEstadosBotao)
                    {
                        case EstadosDoBotao.EstadoNormal:
                            return TextoEstadoNormal;
                        case EstadosDoBotao.Desabilitado:
                            return TextoEstadoDesabilitado;
                        case EstadosDoBotao.Erro:
                            return TextoEstadoErro;
                        
                        case EstadosDoBotao.Pressionado:
                            return TextoEstadoPressionado;

                        default:
                            return TextoEstadoNormal;
                    }
                }
                else
                {
                    return value;
                }
            }
            else
            {
                // For targets other than string, the bound value is returned without conversion.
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
