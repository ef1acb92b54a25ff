using Verion.Presentation.View.UseCase;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.PopUp
{
    public class ControladorRootPopUpViewModel : ModeloApresentacao<Void, Void>
    {
        public ControladorRootPopUpViewModel(NavigationController navigationController) : base(navigationController)
        {
        }
    }
}
