using Verion.Presentation.View.UseCase;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.Configuracao
{
    public class EncherTanqueViewModel : ModeloApresentacao<Void, Void>
    {
        public EncherTanqueViewModel(NavigationController navigationController) : base(navigationController)
        {
        }
    }
}
