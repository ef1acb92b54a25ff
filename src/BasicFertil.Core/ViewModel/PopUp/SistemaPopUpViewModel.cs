/*
 * The system node's popup on the Root page, with four buttons that each push one page:
 * installation configuration, work sensor configuration, work speed configuration and system
 * information. Every button goes through AbrirPaginaAsync, so this popup and any popups it was
 * opened from are concluded before the push. Each button passes a setter for its own state
 * property, so the button states stay separate.
 */
using System.Windows.Input;
using BasicFertil.Core.Estados;
using BasicFertil.Core.ViewModel.Configuracao;
using BasicFertil.Core.ViewModel.Informacao;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;

namespace BasicFertil.Core.ViewModel.PopUp
{
    public class SistemaPopUpViewModel : ModeloApresentacaoPopUp
    {
        public SistemaPopUpViewModel(NavigationController navigationController,
            ConfiguracaoDeInstalacaoViewModel configuracaoDeInstalacao,
            ConfigurarSensorDeTrabalhoViewModel configurarSensorDeTrabalho,
            ConfigurarVelocidadeDeTrabalhoViewModel configurarVelocidadeDeTrabalho,
            InformacaoDoSistemaViewModel informacaoDoSistema) : base(navigationController)
        {
            // When RootViewModel opens this popup directly, origem is null, so the loop in
            // AbrirPaginaAsync concludes only this popup.
            BtnConfiguracaoDeInstalacao = new Command(async () =>
                await AbrirPaginaAsync(configuracaoDeInstalacao, e => ConfiguracaoEstadoBtnInstalacao = e));
            BtnConfiguracaoSensorDeTrabalho = new Command(async () =>
                await AbrirPaginaAsync(configurarSensorDeTrabalho, e => ConfiguracaoEstadoBtnSensorTrabalho = e));
            BtnConfiguracaoVelocidadeDeTrabalho = new Command(async () =>
                await AbrirPaginaAsync(configurarVelocidadeDeTrabalho, e => ConfiguracaoEstadoBtnVelocidadeTrabalho = e));
            BtnInformacaoDoSistema = new Command(async () =>
                await AbrirPaginaAsync(informacaoDoSistema, e => ConfiguracaoEstadoBtnInformacaoSistema = e));
        }

        public EstadosDoBotao ConfiguracaoEstadoBtnInstalacao { get; set; }
        public EstadosDoBotao ConfiguracaoEstadoBtnSensorTrabalho { get; set; }
        public EstadosDoBotao ConfiguracaoEstadoBtnVelocidadeTrabalho { get; set; }
        public EstadosDoBotao ConfiguracaoEstadoBtnInformacaoSistema { get; set; }

        public ICommand BtnConfiguracaoDeInstalacao { get; }
        public ICommand BtnConfiguracaoSensorDeTrabalho { get; }
        public ICommand BtnConfiguracaoVelocidadeDeTrabalho { get; }
        public ICommand BtnInformacaoDoSistema { get; }
    }
}
