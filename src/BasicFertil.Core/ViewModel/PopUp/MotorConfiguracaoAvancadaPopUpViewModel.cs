using Verion.Presentation.View.UseCase;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.PopUp
{
    public class MotorConfiguracaoAvancadaPopUpViewModel : ModeloApresentacao<Void, Void>
    {
        public MotorConfiguracaoAvancadaPopUpViewModel(NavigationController navigationController) : base(navigationController)
        {
        }
    }
}
