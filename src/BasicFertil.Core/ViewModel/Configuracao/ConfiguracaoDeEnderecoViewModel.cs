using Verion.Presentation.View.UseCase;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.Configuracao
{
    public class ConfiguracaoDeEnderecoViewModel : ModeloApresentacao<Void, Void>
    {
        public ConfiguracaoDeEnderecoViewModel(NavigationController navigationController) : base(navigationController)
        {
        }
    }
}
