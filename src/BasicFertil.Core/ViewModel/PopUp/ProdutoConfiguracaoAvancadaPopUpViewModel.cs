using Verion.Presentation.View.UseCase;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.PopUp
{
    public class ProdutoConfiguracaoAvancadaPopUpViewModel : ModeloApresentacao<Void, Void>
    {
        public ProdutoConfiguracaoAvancadaPopUpViewModel(NavigationController navigationController) : base(navigationController)
        {
        }
    }
}
