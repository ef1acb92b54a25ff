/*
 * Gives each of three root-screen areas a color. The binding parameter names the area, and the
 * bound value is the current screen: the area gets its True hex color when the two match and its
 * False color otherwise. The six properties hold hex strings, and Color.FromHex parses one of them
 * each time Convert picks it.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

using BasicFertil.Core.Estados;

namespace BasicFertil.Conversor
{
    public class EstadoTelaRootColorConverter : IValueConverter
    {
        /// <summary>
        /// Hex strings are parsed only when Convert selects them, so a bad value shows up only in
        /// the branch that reads it.
        /// </summary>
        private string corOperacaoTrue;
        private string corConfiguracaoTrue;
        private string corNavegacaoTrue;

        private string corOperacaoFalse;
        private string corConfiguracaoFalse;
        private string corNavegacaoFalse;

        public string CorOperacaoTrue
        {
            get => corOperacaoTrue;
            set
            {
                this.corOperacaoTrue = value;
            }
        }

        public string CorConfiguracaoTrue
        {
            get => corConfiguracaoTrue;
            set
            {
                this.corConfiguracaoTrue = value;
            }
        }

        public string CorNavegacaoTrue
        {
            get => corNavegacaoTrue;
            set
            {
                this.corNavegacaoTrue = value;
            }
        }

        public string CorOperacaoFalse
        {
            get => corOperacaoFalse;
            set
            {
                this.corOperacaoFalse = value;
            }
        }


        public string CorConfiguracaoFalse
        {
            get => corConfiguracaoFalse;
            set
            {
                this.corConfiguracaoFalse = value;
            }
        }

        public string CorNavegacaoFalse
        {
            get => corNavegacaoFalse;
            set
            {
                this.corNavegacaoFalse = value;
            }
        }


        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // All three checks must pass; otherwise a bare object is returned instead of a Color.
            if (targetType == typeof(Color) && value is EnumTelaRoot && parameter is EnumTelaRoot)
            {
                EnumTelaRoot enumTelaRoot = (EnumTelaRoot)value;
                EnumTelaRoot enumTelaParametro =  (EnumTelaRoot)parameter;
                // The switch uses the parameter, not the bound value. With parameter Configuracao
                // and value Configuracao the result is CorConfiguracaoTrue; with value Operacao it
                // is CorConfiguracaoFalse.
                switch (enumTelaParametro)
                {
                    case EnumTelaRoot.Operacao:
                        return Color.FromHex(enumTelaRoot == enumTelaParametro ? this.corOperacaoTrue : corOperacaoFalse);
                    case EnumTelaRoot.Configuracao:
                        return Color.FromHex(enumTelaRoot == enumTelaParametro ? this.corConfiguracaoTrue : corConfiguracaoFalse);
                    case EnumTelaRoot.Navegacao:
                        return Color.FromHex(enumTelaRoot == enumTelaParametro ? this.corNavegacaoTrue : corNavegacaoFalse);
                    // Enum members other than the three handled ones fall back to the Operacao
                    // True color.
                    default:
                        return Color.FromHex(this.corOperacaoTrue);
                }
            }
            else
            {
                return new object();
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only one-way bindings are supported; converting back throws.
            throw new NotSupportedException();
        }
    }
}
