// Stand-in for Verion (Verion.Presentation.View.Layout.XamarinForms.Pages.CaixaTexto.CaixaTextoBorda): a framed Entry
// editing Texto.
using Xamarin.Forms;
using Verion.Presentation.View.Layout.XamarinForms.Controls;

namespace Verion.Presentation.View.Layout.XamarinForms.Pages.CaixaTexto
{
    public enum TipoTeclado
    {
        Numerico,
        Texto
    }

    public class CaixaTextoBorda : ContentView
    {
        public static readonly BindableProperty TextoProperty =
            Apoio.Propriedade<CaixaTextoBorda, string>(nameof(Texto), modo: BindingMode.TwoWay);

        public static readonly BindableProperty TamanhoFonteTextoProperty =
            Apoio.Propriedade<CaixaTextoBorda, double>(nameof(TamanhoFonteTexto), 14d, aoMudar: c => c.entrada.FontSize = c.TamanhoFonteTexto);

        public static readonly BindableProperty TipoTecladoProperty =
            Apoio.Propriedade<CaixaTextoBorda, TipoTeclado>(nameof(TipoTeclado), aoMudar: c => c.AtualizarTeclado());

        readonly Entry entrada = new Entry();

        public CaixaTextoBorda()
        {
            entrada.SetBinding(Entry.TextProperty, new Binding(nameof(Texto), BindingMode.TwoWay, source: this));
            AtualizarTeclado();
            Content = new Frame { HasShadow = false, Content = entrada };
        }

        public string Texto
        {
            get => (string)GetValue(TextoProperty);
            set => SetValue(TextoProperty, value);
        }

        public double TamanhoFonteTexto
        {
            get => (double)GetValue(TamanhoFonteTextoProperty);
            set => SetValue(TamanhoFonteTextoProperty, value);
        }

        public TipoTeclado TipoTeclado
        {
            get => (TipoTeclado)GetValue(TipoTecladoProperty);
            set => SetValue(TipoTecladoProperty, value);
        }

        void AtualizarTeclado() => entrada.Keyboard = TipoTeclado == TipoTeclado.Numerico ? Keyboard.Numeric : Keyboard.Text;
    }
}
