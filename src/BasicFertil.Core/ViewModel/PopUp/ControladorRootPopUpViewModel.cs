/*
 * The controller node's popup on the Root page, with two actions. The weight test goes through the
 * base warning-then-test flow, so the test page opens only after the warning answers true.
 * Advanced configuration opens the motor advanced popup on top of this one. Before it opens, this
 * popup's Produto is copied into it.
 */
using System.Windows.Input;
using BasicFertil.Core.Estados;
using BasicFertil.Core.ViewModel.Teste;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;

namespace BasicFertil.Core.ViewModel.PopUp
{
    public class ControladorRootPopUpViewModel : ModeloApresentacaoPopUp
    {
        public ControladorRootPopUpViewModel(NavigationController navigationController,
            AvisoTesteDePesoPopUpViewModel avisoTesteDePesoPopUp,
            TesteDePesoSecaoViewModel testeDePesoSecao,
            MotorConfiguracaoAvancadaPopUpViewModel motorConfiguracaoAvancadaPopUp) : base(navigationController)
        {
            BtnTesteDePeso = new Command(async () =>
                await AbrirTesteAsync(avisoTesteDePesoPopUp, testeDePesoSecao, e => ConfiguracaoEstadoBtnTesteDePesoSecao = e));
            BtnConfiguracaoAvancada = new Command(async () =>
            {
                // The copy must come before the popup opens, because the target builds its address
                // component name from its own Produto.
                motorConfiguracaoAvancadaPopUp.Produto = Produto;
                await AbrirPopUpAsync(motorConfiguracaoAvancadaPopUp, e => ConfiguracaoEstadoBtnConfiguracaoAvancada = e);
            });
        }

        public string Produto { get; set; } = "1";

        public EstadosDoBotao ConfiguracaoEstadoBtnTesteDePesoSecao { get; set; }
        public EstadosDoBotao ConfiguracaoEstadoBtnConfiguracaoAvancada { get; set; }

        public ICommand BtnTesteDePeso { get; }
        public ICommand BtnConfiguracaoAvancada { get; }
    }
}
