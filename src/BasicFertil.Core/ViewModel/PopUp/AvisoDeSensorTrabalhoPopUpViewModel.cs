/*
 * A work-sensor notice pop-up with no state or commands beyond the base Voltar.
 */
using Verion.Presentation.View.UseCase;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.PopUp
{
    public class AvisoDeSensorTrabalhoPopUpViewModel : ModeloApresentacao<Void, Void>
    {
        public AvisoDeSensorTrabalhoPopUpViewModel(NavigationController navigationController) : base(navigationController)
        {
        }
    }
}
