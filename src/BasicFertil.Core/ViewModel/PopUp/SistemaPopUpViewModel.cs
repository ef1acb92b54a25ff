using Verion.Presentation.View.UseCase;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.PopUp
{
    public class SistemaPopUpViewModel : ModeloApresentacao<Void, Void>
    {
        public SistemaPopUpViewModel(NavigationController navigationController) : base(navigationController)
        {
        }
    }
}
