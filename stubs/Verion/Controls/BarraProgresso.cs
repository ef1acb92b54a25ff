// Stand-in for Verion (Verion.Presentation.View.Layout.XamarinForms.Controls.BarraProgresso): a bar filled to
// ValorAtual (0..100) with a legend label, built from Xamarin.Forms primitives.
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Verion.Presentation.View.Layout.XamarinForms.Controls
{
    public enum TipoLegenda
    {
        Porcentagem,
        Valor
    }

    public class BarraProgresso : ContentView
    {
        public static readonly BindableProperty CorProperty =
            Apoio.Propriedade<BarraProgresso, Color>(nameof(Cor), Color.Green, aoMudar: b => b.Atualizar());

        public static readonly BindableProperty CorFundoProperty =
            Apoio.Propriedade<BarraProgresso, Color>(nameof(CorFundo), Color.White, aoMudar: b => b.Atualizar());

        public static readonly BindableProperty LarguraBordaProperty =
            Apoio.Propriedade<BarraProgresso, double>(nameof(LarguraBorda), aoMudar: b => b.Atualizar());

        public static readonly BindableProperty TamanhoFonteLegendaProperty =
            Apoio.Propriedade<BarraProgresso, double>(nameof(TamanhoFonteLegenda), 14d, aoMudar: b => b.Atualizar());

        public static readonly BindableProperty TipoLegendaProperty =
            Apoio.Propriedade<BarraProgresso, TipoLegenda>(nameof(TipoLegenda), aoMudar: b => b.Atualizar());

        public static readonly BindableProperty ValorAtualProperty =
            Apoio.Propriedade<BarraProgresso, double>(nameof(ValorAtual), aoMudar: b => b.Atualizar());

        readonly Grid grade = new Grid { ColumnSpacing = 0 };
        readonly Frame preenchimento = new Frame { Padding = 0, HasShadow = false };
        readonly Xamarin.Forms.Label legenda = new Xamarin.Forms.Label
        {
            HorizontalTextAlignment = TextAlignment.Center,
            VerticalTextAlignment = TextAlignment.Center
        };

        public BarraProgresso()
        {
            grade.ColumnDefinitions.Add(new ColumnDefinition());
            grade.ColumnDefinitions.Add(new ColumnDefinition());
            grade.Children.Add(preenchimento);
            grade.Children.Add(legenda);
            Grid.SetColumnSpan(legenda, 2);
            Content = new Frame { Padding = 0, HasShadow = false, Content = grade };
            Atualizar();
        }

        public Color Cor
        {
            get => (Color)GetValue(CorProperty);
            set => SetValue(CorProperty, value);
        }

        public Color CorFundo
        {
            get => (Color)GetValue(CorFundoProperty);
            set => SetValue(CorFundoProperty, value);
        }

        public double LarguraBorda
        {
            get => (double)GetValue(LarguraBordaProperty);
            set => SetValue(LarguraBordaProperty, value);
        }

        public double TamanhoFonteLegenda
        {
            get => (double)GetValue(TamanhoFonteLegendaProperty);
            set => SetValue(TamanhoFonteLegendaProperty, value);
        }

        public TipoLegenda TipoLegenda
        {
            get => (TipoLegenda)GetValue(TipoLegendaProperty);
            set => SetValue(TipoLegendaProperty, value);
        }

        public double ValorAtual
        {
            get => (double)GetValue(ValorAtualProperty);
            set => SetValue(ValorAtualProperty, value);
        }

        void Atualizar()
        {
            double valor = Math.Clamp(double.IsNaN(ValorAtual) ? 0 : ValorAtual, 0, 100);
            grade.ColumnDefinitions[0].Width = new GridLength(valor, GridUnitType.Star);
            grade.ColumnDefinitions[1].Width = new GridLength(100 - valor, GridUnitType.Star);
            preenchimento.IsVisible = valor > 0;
            preenchimento.BackgroundColor = Cor;
            grade.BackgroundColor = CorFundo;
            ((Frame)Content).BorderColor = Cor;
            ((Frame)Content).Padding = LarguraBorda;
            legenda.FontSize = TamanhoFonteLegenda;
            legenda.Text = TipoLegenda switch
            {
                TipoLegenda.Porcentagem => Math.Round(valor).ToString(CultureInfo.CurrentCulture) + "%",
                TipoLegenda.Valor => ValorAtual.ToString("G", CultureInfo.CurrentCulture),
                _ => string.Empty
            };
        }
    }
}
