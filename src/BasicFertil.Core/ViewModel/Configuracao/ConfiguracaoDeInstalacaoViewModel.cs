using Verion.Presentation.View.UseCase;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.Configuracao
{
    public class ConfiguracaoDeInstalacaoViewModel : ModeloApresentacao<Void, Void>
    {
        public ConfiguracaoDeInstalacaoViewModel(NavigationController navigationController) : base(navigationController)
        {
        }
    }
}
