using Verion.Presentation.View.UseCase;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.Configuracao
{
    public class ConfigurarVelocidadeDeTrabalhoViewModel : ModeloApresentacao<Void, Void>
    {
        public ConfigurarVelocidadeDeTrabalhoViewModel(NavigationController navigationController) : base(navigationController)
        {
        }
    }
}
