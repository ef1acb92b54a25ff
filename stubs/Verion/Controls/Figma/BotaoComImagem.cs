// Stand-in for Verion (Verion.Presentation.View.Layout.XamarinForms.Controls.Figma.BotoesComImagem.BotaoComImagem):
// an image and text button; a tap runs Comando(ParamentroComando).
using System.Windows.Input;
using Xamarin.Forms;

namespace Verion.Presentation.View.Layout.XamarinForms.Controls.Figma.BotoesComImagem
{
    public enum EnumBotaoComImagem
    {
        Principal,
        Secundario,
        ImagemComTexto
    }

    public class BotaoComImagem : ContentView
    {
        public static readonly BindableProperty ComandoProperty = Apoio.Propriedade<BotaoComImagem, ICommand>(nameof(Comando));

        public static readonly BindableProperty ParamentroComandoProperty = Apoio.Propriedade<BotaoComImagem, object>(nameof(ParamentroComando));

        public static readonly BindableProperty ImagemProperty =
            Apoio.Propriedade<BotaoComImagem, string>(nameof(Imagem), aoMudar: b => Apoio.MostrarArquivo(b.imagem, b.Imagem));

        public static readonly BindableProperty TextoProperty =
            Apoio.Propriedade<BotaoComImagem, string>(nameof(Texto), aoMudar: b => b.texto.Text = b.Texto);

        public static readonly BindableProperty TipoBotaoProperty = Apoio.Propriedade<BotaoComImagem, EnumBotaoComImagem>(nameof(TipoBotao));

        readonly Image imagem = new Image { IsVisible = false };
        readonly Xamarin.Forms.Label texto = new Xamarin.Forms.Label { HorizontalTextAlignment = TextAlignment.Center };

        public BotaoComImagem()
        {
            Content = new Frame { HasShadow = false, Content = new StackLayout { Children = { imagem, texto } } };
            Apoio.AoTocar(this, () => Apoio.Executar(Comando, ParamentroComando));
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

        public EnumBotaoComImagem TipoBotao
        {
            get => (EnumBotaoComImagem)GetValue(TipoBotaoProperty);
            set => SetValue(TipoBotaoProperty, value);
        }
    }
}
