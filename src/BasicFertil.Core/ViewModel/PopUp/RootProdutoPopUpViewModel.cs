using Verion.Presentation.View.UseCase;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.PopUp
{
    public class RootProdutoPopUpViewModel : ModeloApresentacao<Void, Void>
    {
        public RootProdutoPopUpViewModel(NavigationController navigationController) : base(navigationController)
        {
        }
    }
}
