/*
 * A working-speed notice pop-up with no state or commands beyond the base Voltar.
 */
using Verion.Presentation.View.UseCase;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.PopUp
{
    public class AvisoDeVelocidadeTrabalhoPopUpViewModel : ModeloApresentacao<Void, Void>
    {
        public AvisoDeVelocidadeTrabalhoPopUpViewModel(NavigationController navigationController) : base(navigationController)
        {
        }
    }
}
