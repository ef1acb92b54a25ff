/*
 * Picks an image for each of three root-screen areas. The parameter names the area, and the bound
 * value, the current screen, chooses between that area's True and False image. Each path property
 * turns its string into an ImageSource once, in its setter, through StringToImageSourceConverter,
 * so Convert only returns cached sources.
 */
using System;
using System.Globalization;
using System.Text;
using Verion.Presentation.View.Layout.XamarinForms.Converters;
using Xamarin.Forms;

using BasicFertil.Core.Estados;

namespace BasicFertil.Conversor
{
    public class EstadoTelaRootImageConverter : IValueConverter
    {
        /// <summary>
        /// A single helper that all six setters use to turn a path string into an ImageSource.
        /// </summary>
        private StringToImageSourceConverter converter;

        /// <summary>
        /// Properties are assigned after the constructor has run, so every setter finds this helper
        /// already created.
        /// </summary>
        public EstadoTelaRootImageConverter()
        {
            converter = new StringToImageSourceConverter();
        }

        /// <summary>
        /// Each area/state pair keeps both the path, for the getter, and the converted source that
        /// Convert returns; the setter updates them together.
        /// </summary>
        private ImageSource imagemSourceOperacaoTrue;
        private string imagemOperacaoTrue;
        private ImageSource imagemSourceConfiguracaoTrue;
        private string imagemConfiguracaoTrue;
        private ImageSource imagemSourceNavegacaoTrue;
        private string imagemNavegacaoTrue;

        private ImageSource imagemSourceOperacaoFalse;
        private string imagemOperacaoFalse;
        private ImageSource imagemSourceConfiguracaoFalse;
        private string imagemConfiguracaoFalse;
        private ImageSource imagemSourceNavegacaoFalse;
        private string imagemNavegacaoFalse;

        public string ImagemOperacaoTrue
        {
            get => imagemOperacaoTrue;
            set
            {
                imagemOperacaoTrue = value;
                // Converting here rather than in Convert resolves each path once per assignment.
                // Assigning a path again replaces the cached source.
                imagemSourceOperacaoTrue = (ImageSource)converter.Convert(value, typeof(ImageSource), null, null);
            }
        }

        public string ImagemConfiguracaoTrue
        {
            get => imagemConfiguracaoTrue;
            set
            {
                imagemConfiguracaoTrue = value;
                imagemSourceConfiguracaoTrue = (ImageSource)converter.Convert(value, typeof(ImageSource), null, null);
            }
        }


        public string ImagemNavegacaoTrue
        {
            get => imagemNavegacaoTrue;
            set
            {
                imagemNavegacaoTrue = value;
                imagemSourceNavegacaoTrue = (ImageSource)converter.Convert(value, typeof(ImageSource), null, null);
            }
        }

        public string ImagemOperacaoFalse
        {
            get => imagemOperacaoFalse;
            set
            {
                imagemOperacaoFalse = value;
                imagemSourceOperacaoFalse = (ImageSource)converter.Convert(value, typeof(ImageSource), null, null);
            }
        }

        public string ImagemConfiguracaoFalse
        {
            get => imagemConfiguracaoFalse;
            set
            {
                imagemConfiguracaoFalse = value;
                imagemSourceConfiguracaoFalse = (ImageSource)converter.Convert(value, typeof(ImageSource), null, null);
            }
        }

        public string ImagemNavegacaoFalse
        {
            get => imagemNavegacaoFalse;
            set
            {
                imagemNavegacaoFalse = value;
                imagemSourceNavegacaoFalse = (ImageSource)converter.Convert(value, typeof(ImageSource), null, null);
            }
        }


        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // If the target type or either enum check fails, a plain object is returned instead of
            // an image.
            if (targetType == typeof(ImageSource) && value is EnumTelaRoot && parameter is EnumTelaRoot)
            {
                EnumTelaRoot enumTelaRoot = (EnumTelaRoot)value;
                EnumTelaRoot enumTelaParametro = (EnumTelaRoot)parameter;
                // Example: parameter Navegacao with value Navegacao returns the Navegacao True
                // source, and any other screen value returns its False source.
                switch (enumTelaParametro)
                {
                    case EnumTelaRoot.Operacao:
                        // If the matching path was never set, its source field is still null and
                        // null is returned.
                        return enumTelaRoot == enumTelaParametro ? this.imagemSourceOperacaoTrue : imagemSourceOperacaoFalse;
                    case EnumTelaRoot.Configuracao:
                        return enumTelaRoot == enumTelaParametro ? this.imagemSourceConfiguracaoTrue : imagemSourceConfiguracaoFalse;
                    case EnumTelaRoot.Navegacao:
                        return enumTelaRoot == enumTelaParametro ? this.imagemSourceNavegacaoTrue : imagemSourceNavegacaoFalse;
                    // Unlisted enum members get the Operacao True image.
                    default:
                        return this.imagemSourceOperacaoTrue;
                }
            }
            else
            {
                return new object();
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only one-way bindings are supported.
            throw new NotSupportedException();
        }
    }
}
