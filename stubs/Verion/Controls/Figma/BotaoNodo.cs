// Stand-in for Verion (Verion.Presentation.View.Layout.XamarinForms.Controls.Figma.BotoesNodo.BotaoNodo): an image
// and text button; a tap raises Tapped (sender = the button) and then runs Comando(ParamentroComando).
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace Verion.Presentation.View.Layout.XamarinForms.Controls.Figma.BotoesNodo
{
    public enum TipoBotao
    {
        Principal,
        Secundario
    }

    public class BotaoNodo : ContentView
    {
        public static readonly BindableProperty ComandoProperty = Apoio.Propriedade<BotaoNodo, ICommand>(nameof(Comando));

        public static readonly BindableProperty ParamentroComandoProperty = Apoio.Propriedade<BotaoNodo, object>(nameof(ParamentroComando));

        public static readonly BindableProperty EstaPressionadoProperty =
            Apoio.Propriedade<BotaoNodo, bool>(nameof(EstaPressionado), aoMudar: b => b.AtualizarCor());

        public static readonly BindableProperty ImagemProperty =
            Apoio.Propriedade<BotaoNodo, string>(nameof(Imagem), aoMudar: b => Apoio.MostrarArquivo(b.imagem, b.Imagem));

        public static readonly BindableProperty TextoProperty =
            Apoio.Propriedade<BotaoNodo, string>(nameof(Texto), aoMudar: b => b.texto.Text = b.Texto);

        public static readonly BindableProperty TipoBotaoProperty = Apoio.Propriedade<BotaoNodo, TipoBotao>(nameof(TipoBotao));

        static readonly Color corPressionado = Color.FromHex("#F6A500");

        readonly Frame moldura = new Frame { HasShadow = false };
        readonly Image imagem = new Image { IsVisible = false };
        readonly Xamarin.Forms.Label texto = new Xamarin.Forms.Label { HorizontalTextAlignment = TextAlignment.Center };

        public event EventHandler Tapped;

        public BotaoNodo()
        {
            moldura.Content = new StackLayout { Children = { imagem, texto } };
            Content = moldura;
            AtualizarCor();
            Apoio.AoTocar(this, () =>
            {
                Tapped?.Invoke(this, EventArgs.Empty);
                Apoio.Executar(Comando, ParamentroComando);
            });
        }

        public ICommand Comando
        {
            get => (ICommand)GetValue(ComandoProperty);
            set => SetValue(ComandoProperty, value);
        }

        public object ParamentroComando
        {
            get => GetValue(ParamentroComandoProperty);
            set => SetValue(ParamentroComandoProperty, value);
        }

        public bool EstaPressionado
        {
            get => (bool)GetValue(EstaPressionadoProperty);
            set => SetValue(EstaPressionadoProperty, value);
        }

        public string Imagem
        {
            get => (string)GetValue(ImagemProperty);
            set => SetValue(ImagemProperty, value);
        }

        public string Texto
        {
            get => (string)GetValue(TextoProperty);
            set => SetValue(TextoProperty, value);
        }

        public TipoBotao TipoBotao
        {
            get => (TipoBotao)GetValue(TipoBotaoProperty);
            set => SetValue(TipoBotaoProperty, value);
        }

        void AtualizarCor() => moldura.BackgroundColor = EstaPressionado ? corPressionado : Color.White;
    }
}
