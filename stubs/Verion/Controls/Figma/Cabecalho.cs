// Stand-in for Verion (Verion.Presentation.View.Layout.XamarinForms.Controls.Figma.Cabecalhos.Cabecalho): the page
// header: a title and the Voltar / Cancelar / Confirmar buttons, each shown when its command is set.
using System.Windows.Input;
using Xamarin.Forms;

namespace Verion.Presentation.View.Layout.XamarinForms.Controls.Figma.Cabecalhos
{
    public enum TipoCabecalho
    {
        Padrao = 0,
        Voltar,
        SemImagem,
        Simples,
        Configuracoes,
        PaginaComCabecalhoComVoltarEAjuda,
        CancelarConfirmar,
        ComBotaoExpandirEVoltar,
        TituloBasicoRetroativo,
        ComBotaoVoltar,
        VoltarConfirmar,
        AcoesEsquerda
    }

    public class Cabecalho : ContentView
    {
        public static readonly BindableProperty ComandoVoltarProperty =
            Apoio.Propriedade<Cabecalho, ICommand>(nameof(ComandoVoltar), aoMudar: c => c.voltar.IsVisible = c.ComandoVoltar != null);

        public static readonly BindableProperty ComandoCancelarProperty =
            Apoio.Propriedade<Cabecalho, ICommand>(nameof(ComandoCancelar), aoMudar: c => c.cancelar.IsVisible = c.ComandoCancelar != null);

        public static readonly BindableProperty ComandoConfirmarProperty =
            Apoio.Propriedade<Cabecalho, ICommand>(nameof(ComandoConfirmar), aoMudar: c => c.confirmar.IsVisible = c.ComandoConfirmar != null);

        public static readonly BindableProperty TextoCentralProperty =
            Apoio.Propriedade<Cabecalho, string>(nameof(TextoCentral), aoMudar: c => c.titulo.Text = c.TextoCentral);

        public static readonly BindableProperty TipoCabecalhoProperty = Apoio.Propriedade<Cabecalho, TipoCabecalho>(nameof(TipoCabecalho));

        readonly Frame voltar;
        readonly Frame cancelar;
        readonly Frame confirmar;
        readonly Xamarin.Forms.Label titulo = new Xamarin.Forms.Label
        {
            HorizontalTextAlignment = TextAlignment.Center,
            VerticalTextAlignment = TextAlignment.Center
        };

        public Cabecalho()
        {
            voltar = Botao("Voltar", nameof(ComandoVoltar));
            cancelar = Botao("Cancelar", nameof(ComandoCancelar));
            confirmar = Botao("Confirmar", nameof(ComandoConfirmar));

            var grade = new Grid();
            for (int i = 0; i < 4; i++)
                grade.ColumnDefinitions.Add(new ColumnDefinition { Width = i == 2 ? new GridLength(4, GridUnitType.Star) : GridLength.Star });
            Colocar(grade, voltar, 0);
            Colocar(grade, cancelar, 1);
            Colocar(grade, titulo, 2);
            Colocar(grade, confirmar, 3);
            Content = grade;
        }

        public ICommand ComandoVoltar
        {
            get => (ICommand)GetValue(ComandoVoltarProperty);
            set => SetValue(ComandoVoltarProperty, value);
        }

        public ICommand ComandoCancelar
        {
            get => (ICommand)GetValue(ComandoCancelarProperty);
            set => SetValue(ComandoCancelarProperty, value);
        }

        public ICommand ComandoConfirmar
        {
            get => (ICommand)GetValue(ComandoConfirmarProperty);
            set => SetValue(ComandoConfirmarProperty, value);
        }

        public string TextoCentral
        {
            get => (string)GetValue(TextoCentralProperty);
            set => SetValue(TextoCentralProperty, value);
        }

        public TipoCabecalho TipoCabecalho
        {
            get => (TipoCabecalho)GetValue(TipoCabecalhoProperty);
            set => SetValue(TipoCabecalhoProperty, value);
        }

        // A hidden button whose tap runs the header's command named propriedade.
        Frame Botao(string texto, string propriedade)
        {
            var toque = new TapGestureRecognizer();
            toque.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(propriedade, source: this));
            var botao = new Frame { HasShadow = false, IsVisible = false, Content = new Xamarin.Forms.Label { Text = texto } };
            botao.GestureRecognizers.Add(toque);
            return botao;
        }

        static void Colocar(Grid grade, Xamarin.Forms.View view, int coluna)
        {
            Grid.SetColumn(view, coluna);
            grade.Children.Add(view);
        }
    }
}
