using Verion.Presentation.View.UseCase;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.Configuracao
{
    public class ConfigurarControleDoDiscoDistribuicaoViewModel : ModeloApresentacao<Void, Void>
    {
        public ConfigurarControleDoDiscoDistribuicaoViewModel(NavigationController navigationController) : base(navigationController)
        {
        }
    }
}
