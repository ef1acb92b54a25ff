/*
 * Maps a button state to an image. Each of five path properties names the image for one state, and
 * Convert turns the chosen path into an ImageSource through StringToImageSourceConverter on every
 * call. Nothing is cached, so a changed path takes effect at the next conversion.
 */
using BasicFertil.Core.Estados;
using System;
using System.Globalization;
using Verion.Presentation.View.Layout.XamarinForms.Converters;
using Xamarin.Forms;

namespace BasicFertil.Conversor
{
    public class EstadosDoBotaoToImageConverter : IValueConverter
    {
        /// <summary>
        /// Created in the constructor, before any property is assigned, so Convert can use it for
        /// every state.
        /// </summary>
        private StringToImageSourceConverter converter;

        public EstadosDoBotaoToImageConverter()
        {
            converter = new StringToImageSourceConverter();
        }

        public string PathImageEstadoNormal { get; set; }
        public string PathImageAtencao { get; set; }
        public string PathImageDesabilitado { get; set; }
        public string PathImageErro { get; set; }
        public string PathImagePressionado { get; set; }
        

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // When the target is not ImageSource, the normal-state path string is returned as is,
            // not converted.
            if (targetType == typeof(ImageSource))
            {
                if (value is EstadosDoBotao)
                {
                    EstadosDoBotao aEstado = (EstadosDoBotao)value;
                    switch (aEstado)
                    {
                        case EstadosDoBotao.Atencao:
                            return (ImageSource)converter.Convert(PathImageAtencao, typeof(ImageSource), null, null);
                        case EstadosDoBotao.Desabilitado:
                            return (ImageSource)converter.Convert(PathImageDesabilitado, typeof(ImageSource), null, null);
                        case EstadosDoBotao.Erro:
                            return (ImageSource)converter.Convert(PathImageErro, typeof(ImageSource), null, null);
                        case EstadosDoBotao.EstadoNormal:
                            return (ImageSource)converter.Convert(PathImageEstadoNormal, typeof(ImageSource), null, null);
                        case EstadosDoBotao.Pressionado:
                            return (ImageSource)converter.Convert(PathImagePressionado, typeof(ImageSource), null, null);

                        default:
                            // State values outside the five cases fall back to the normal-state
                            // image.
                            return (ImageSource)converter.Convert(PathImageEstadoNormal, typeof(ImageSource), null, null);
                    }
                }
                else
                {
                    // A value that is not a state, including null, gets the raw normal path
                    // string, so the binding receives a string even though the target is
                    // ImageSource.
                    return PathImageEstadoNormal;
                }
            }
            else
            {
                return PathImageEstadoNormal;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only one-way bindings are supported.
            throw new NotSupportedException();
        }
    }
}
