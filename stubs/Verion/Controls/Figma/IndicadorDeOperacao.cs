// Stand-in for Verion (Verion.Presentation.View.Layout.XamarinForms.Controls.Figma.IndicadoresFlutuantes: IndicadorDeOperacao,
// EnumTipoIndicador): a floating indicator over the map, shown as a label with its kind and value.
using System.Globalization;
using Xamarin.Forms;

namespace Verion.Presentation.View.Layout.XamarinForms.Controls.Figma.IndicadoresFlutuantes
{
    public enum EnumTipoIndicador
    {
        Velocidade,
        Dose,
        Area
    }

    public class IndicadorDeOperacao : ContentView
    {
        public static readonly BindableProperty TipoIndicadorProperty =
            Apoio.Propriedade<IndicadorDeOperacao, EnumTipoIndicador>(nameof(TipoIndicador), aoMudar: i => i.Mostrar());

        public static readonly BindableProperty ValorProperty =
            Apoio.Propriedade<IndicadorDeOperacao, float>(nameof(Valor), aoMudar: i => i.Mostrar());

        readonly Xamarin.Forms.Label texto = new Xamarin.Forms.Label { HorizontalTextAlignment = TextAlignment.Center };

        public IndicadorDeOperacao()
        {
            Content = texto;
            Mostrar();
        }

        public EnumTipoIndicador TipoIndicador
        {
            get => (EnumTipoIndicador)GetValue(TipoIndicadorProperty);
            set => SetValue(TipoIndicadorProperty, value);
        }

        public float Valor
        {
            get => (float)GetValue(ValorProperty);
            set => SetValue(ValorProperty, value);
        }

        void Mostrar() => texto.Text = string.Format(CultureInfo.CurrentCulture, "{0}: {1:N2}", TipoIndicador, Valor);
    }
}
