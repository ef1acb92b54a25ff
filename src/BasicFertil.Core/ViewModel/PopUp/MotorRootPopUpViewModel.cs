using Verion.Presentation.View.UseCase;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.PopUp
{
    public class MotorRootPopUpViewModel : ModeloApresentacao<Void, Void>
    {
        public MotorRootPopUpViewModel(NavigationController navigationController) : base(navigationController)
        {
        }
    }
}
