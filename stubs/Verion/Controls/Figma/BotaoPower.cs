// Stand-in for Verion (Verion.Presentation.View.Layout.XamarinForms.Controls.Figma.BotoesPower.BotaoPower): an on/off
// button showing Ligado; a tap runs Comando.
using System.Windows.Input;
using Xamarin.Forms;

namespace Verion.Presentation.View.Layout.XamarinForms.Controls.Figma.BotoesPower
{
    public class BotaoPower : ContentView
    {
        public static readonly BindableProperty ComandoProperty = Apoio.Propriedade<BotaoPower, ICommand>(nameof(Comando));

        public static readonly BindableProperty LigadoProperty =
            Apoio.Propriedade<BotaoPower, bool>(nameof(Ligado), aoMudar: b => b.Atualizar());

        readonly Xamarin.Forms.Label estado = new Xamarin.Forms.Label { HorizontalTextAlignment = TextAlignment.Center };

        public BotaoPower()
        {
            Content = new Frame { HasShadow = false, Content = estado };
            Atualizar();
            Apoio.AoTocar(this, () => Apoio.Executar(Comando, null));
        }

        public ICommand Comando
        {
            get => (ICommand)GetValue(ComandoProperty);
            set => SetValue(ComandoProperty, value);
        }

        public bool Ligado
        {
            get => (bool)GetValue(LigadoProperty);
            set => SetValue(LigadoProperty, value);
        }

        void Atualizar() => estado.Text = Ligado ? "Ligado" : "Desligado";
    }
}
