/*
 * The advanced settings popup for one motor, opened on top of a root popup. It has buttons for the
 * control, pulse and address pages, and each button keeps its press state in its own property.
 * Every page opens through AbrirPaginaAsync, which concludes this popup and the popup it was
 * opened from before pushing the page.
 */
using System.Windows.Input;
using BasicFertil.Core.Estados;
using BasicFertil.Core.ViewModel.Configuracao;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;

namespace BasicFertil.Core.ViewModel.PopUp
{
    public class MotorConfiguracaoAvancadaPopUpViewModel : ModeloApresentacaoPopUp
    {
        public MotorConfiguracaoAvancadaPopUpViewModel(NavigationController navigationController,
            ConfiguracaoDeControleViewModel configuracaoDeControle,
            ConfiguracaoDePulsosViewModel configuracaoDePulsos,
            ConfiguracaoDeEnderecoViewModel configuracaoDeEndereco) : base(navigationController)
        {
            BtnControle = new Command(async () =>
                await AbrirPaginaAsync(configuracaoDeControle, e => ConfiguracaoEstadoBtnControle = e));
            BtnPulsos = new Command(async () =>
                await AbrirPaginaAsync(configuracaoDePulsos, e => ConfiguracaoEstadoBtnPulsos = e));
            BtnEndereco = new Command(async () =>
            {
                // Produto is set by the opener just before this popup is shown; with the default
                // "1", the address page receives "Motor 1".
                configuracaoDeEndereco.Componente = "Motor " + Produto;
                await AbrirPaginaAsync(configuracaoDeEndereco, e => ConfiguracaoEstadoBtnEndereco = e);
            });
        }

        public string Produto { get; set; } = "1";

        public EstadosDoBotao ConfiguracaoEstadoBtnControle { get; set; }
        public EstadosDoBotao ConfiguracaoEstadoBtnPulsos { get; set; }
        public EstadosDoBotao ConfiguracaoEstadoBtnEndereco { get; set; }

        public ICommand BtnControle { get; }
        public ICommand BtnPulsos { get; }
        public ICommand BtnEndereco { get; }
    }
}
