/*
 * A popup model with no input, no result and no commands of its own; all of its behaviour comes
 * from ModeloApresentacao.
 */
using Verion.Presentation.View.UseCase;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.PopUp
{
    public class AvisoVazaoDeOleoValorRpmPopUpViewModel : ModeloApresentacao<Void, Void>
    {
        public AvisoVazaoDeOleoValorRpmPopUpViewModel(NavigationController navigationController) : base(navigationController)
        {
        }
    }
}
