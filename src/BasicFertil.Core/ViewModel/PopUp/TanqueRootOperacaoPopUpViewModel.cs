/*
 * The operation screen's tank popup, with one button that pushes the fill tank page. It concludes
 * the popup first and tracks the press in OperacaoBtnEstadoEncherTanque.
 */
using System.Windows.Input;
using BasicFertil.Core.Estados;
using BasicFertil.Core.ViewModel.Configuracao;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;

namespace BasicFertil.Core.ViewModel.PopUp
{
    public class TanqueRootOperacaoPopUpViewModel : ModeloApresentacaoPopUp
    {
        public TanqueRootOperacaoPopUpViewModel(NavigationController navigationController, EncherTanqueViewModel encherTanque)
            : base(navigationController)
        {
            BtnEncherTanque = new Command(async () =>
                await AbrirPaginaAsync(encherTanque, e => OperacaoBtnEstadoEncherTanque = e));
        }

        public EstadosDoBotao OperacaoBtnEstadoEncherTanque { get; set; }

        public ICommand BtnEncherTanque { get; }
    }
}
