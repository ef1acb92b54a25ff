/*
 * Edits the theoretical working speed. On start it copies the stored value into
 * NumVelocidadeTeoricaDeTrabalho. Confirmar writes the value back and closes the page. The
 * information button opens a notice pop-up.
 */
using System.Windows.Input;
using BasicFertil.Core.Estados;
using BasicFertil.Core.ViewModel.Dados;
using BasicFertil.Core.ViewModel.PopUp;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.Configuracao
{
    public class ConfigurarVelocidadeDeTrabalhoViewModel : ModeloApresentacao<Void, Void>
    {
        readonly ConfiguracaoDoControlador configuracao;

        public ConfigurarVelocidadeDeTrabalhoViewModel(NavigationController navigationController, ConfiguracaoDoControlador configuracao,
            AvisoDeVelocidadeTrabalhoPopUpViewModel avisoDeVelocidadeTrabalhoPopUp) : base(navigationController)
        {
            this.configuracao = configuracao;
            // AbrirAsync sets InformacaoPressionado to pressed while the notice is open and back
            // to normal once it closes.
            BtnImagemInformacao = new Command(async () => await AbrirAsync(avisoDeVelocidadeTrabalhoPopUp, Void.Value,
                NavigationAction.Popup, e => InformacaoPressionado = e));
            BtnConfirmar = new Command(() =>
            {
                // The configuration changes only here. The inherited Voltar closes the page with
                // nothing written, so an edited speed is then dropped.
                configuracao.VelocidadeTeoricaDeTrabalho = NumVelocidadeTeoricaDeTrabalho;
                Concluir(Void.Value);
            });
        }

        public double NumVelocidadeTeoricaDeTrabalho { get; set; }
        public EstadosDoBotao InformacaoPressionado { get; set; }
        public ICommand BtnImagemInformacao { get; }
        public ICommand BtnConfirmar { get; }

        protected override void AoIniciar(Void input) => NumVelocidadeTeoricaDeTrabalho = configuracao.VelocidadeTeoricaDeTrabalho;
    }
}
