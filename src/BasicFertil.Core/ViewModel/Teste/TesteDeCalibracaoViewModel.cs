using Verion.Presentation.View.UseCase;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.Teste
{
    public class TesteDeCalibracaoViewModel : ModeloApresentacao<Void, Void>
    {
        public TesteDeCalibracaoViewModel(NavigationController navigationController) : base(navigationController)
        {
        }
    }
}
