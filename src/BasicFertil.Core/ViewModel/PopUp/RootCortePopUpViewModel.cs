/*
 * The section cut node's popup on the Root page. Its one button opens the address page for the
 * fixed component "Seção 1", after concluding the popup chain, and records the press in
 * ConfiguracaoEstadoBtnEndereco.
 */
using System.Windows.Input;
using BasicFertil.Core.Estados;
using BasicFertil.Core.ViewModel.Configuracao;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;

namespace BasicFertil.Core.ViewModel.PopUp
{
    public class RootCortePopUpViewModel : ModeloApresentacaoPopUp
    {
        public RootCortePopUpViewModel(NavigationController navigationController, ConfiguracaoDeEnderecoViewModel configuracaoDeEndereco)
            : base(navigationController)
        {
            BtnEndereco = new Command(async () =>
            {
                configuracaoDeEndereco.Componente = "Seção 1";
                await AbrirPaginaAsync(configuracaoDeEndereco, e => ConfiguracaoEstadoBtnEndereco = e);
            });
        }

        public EstadosDoBotao ConfiguracaoEstadoBtnEndereco { get; set; }

        public ICommand BtnEndereco { get; }
    }
}
