using Verion.Presentation.View.UseCase;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.Configuracao
{
    public class InerciaDoCorteDeSecaoViewModel : ModeloApresentacao<Void, Void>
    {
        public InerciaDoCorteDeSecaoViewModel(NavigationController navigationController) : base(navigationController)
        {
        }
    }
}
