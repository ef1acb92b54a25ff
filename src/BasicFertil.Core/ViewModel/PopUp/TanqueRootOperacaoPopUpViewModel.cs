using Verion.Presentation.View.UseCase;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.PopUp
{
    public class TanqueRootOperacaoPopUpViewModel : ModeloApresentacao<Void, Void>
    {
        public TanqueRootOperacaoPopUpViewModel(NavigationController navigationController) : base(navigationController)
        {
        }
    }
}
