using Verion.Presentation.View.UseCase;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.Teste
{
    public class TesteDePesoSecaoViewModel : ModeloApresentacao<Void, Void>
    {
        public TesteDePesoSecaoViewModel(NavigationController navigationController) : base(navigationController)
        {
        }
    }
}
