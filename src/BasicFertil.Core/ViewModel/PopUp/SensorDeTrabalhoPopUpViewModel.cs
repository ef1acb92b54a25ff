using Verion.Presentation.View.UseCase;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.PopUp
{
    public class SensorDeTrabalhoPopUpViewModel : ModeloApresentacao<Void, Void>
    {
        public SensorDeTrabalhoPopUpViewModel(NavigationController navigationController) : base(navigationController)
        {
        }
    }
}
