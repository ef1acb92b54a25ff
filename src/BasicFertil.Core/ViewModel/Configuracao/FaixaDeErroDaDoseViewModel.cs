using Verion.Presentation.View.UseCase;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.Configuracao
{
    public class FaixaDeErroDaDoseViewModel : ModeloApresentacao<Void, Void>
    {
        public FaixaDeErroDaDoseViewModel(NavigationController navigationController) : base(navigationController)
        {
        }
    }
}
