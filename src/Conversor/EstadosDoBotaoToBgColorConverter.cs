/*
 * Maps a button state to a background color, with one Color property for each of five states. It
 * falls back to the normal-state color when the target is not Color, the value is not an
 * EstadosDoBotao, or the state is not listed.
 */
using BasicFertil.Core.Estados;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace BasicFertil.Conversor
{
    public class EstadosDoBotaoToBgColorConverter : IValueConverter
    {
        /// <summary>
        /// A property that was never set holds default(Color), and that default is what its state
        /// returns.
        /// </summary>
        public Color CorEstadoNormal { get; set; }
        public Color CorEstadoAtencao { get; set; }
        public Color CorEstadoDesabilitado { get; set; }
        public Color CorEstadoErro { get; set; }
        public Color CorEstadoPressionado { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (targetType == typeof(Color))
            {
                if (value is EstadosDoBotao)
                {
                    EstadosDoBotao aEstadosBotao = (EstadosDoBotao)value;

                    switch (aEstadosBotao)
                    {
                        case EstadosDoBotao.EstadoNormal:
                            return CorEstadoNormal;
                        case EstadosDoBotao.Atencao:
                            return CorEstadoAtencao;
                        case EstadosDoBotao.Desabilitado:
                            return CorEstadoDesabilitado;
                        case EstadosDoBotao.Erro:
                            return CorEstadoErro;
                        case EstadosDoBotao.Pressionado:
                            return CorEstadoPressionado;

                        // Any enum value outside the five cases, such as one cast from an integer,
                        // gets the normal color.
                        default:
                            return CorEstadoNormal;
                    }
                }
                else
                {
                    // Non-state values, including null, also get the normal color instead of
                    // passing through.
                    return CorEstadoNormal;
                }
            }
            else
            {
                return CorEstadoNormal;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only one-way bindings are supported; converting back throws.
            throw new NotSupportedException();
        }
    }
}
