using Verion.Presentation.View.UseCase;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.Configuracao
{
    public class ConfiguracaoDeControleViewModel : ModeloApresentacao<Void, Void>
    {
        public ConfiguracaoDeControleViewModel(NavigationController navigationController) : base(navigationController)
        {
        }
    }
}
