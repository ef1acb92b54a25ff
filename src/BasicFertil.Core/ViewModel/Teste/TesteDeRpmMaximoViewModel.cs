using Verion.Presentation.View.UseCase;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.Teste
{
    public class TesteDeRpmMaximoViewModel : ModeloApresentacao<Void, Void>
    {
        public TesteDeRpmMaximoViewModel(NavigationController navigationController) : base(navigationController)
        {
        }
    }
}
