using Verion.Presentation.View.UseCase;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.PopUp
{
    public class ProdutoRootConfiguracaoAvancadaPopUpViewModel : ModeloApresentacao<Void, Void>
    {
        public ProdutoRootConfiguracaoAvancadaPopUpViewModel(NavigationController navigationController) : base(navigationController)
        {
        }
    }
}
