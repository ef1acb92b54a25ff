using Verion.Presentation.View.UseCase;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.Configuracao
{
    public class EstimarVazaoOleoViewModel : ModeloApresentacao<Void, Void>
    {
        public EstimarVazaoOleoViewModel(NavigationController navigationController) : base(navigationController)
        {
        }
    }
}
