using Verion.Presentation.View.UseCase;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.Configuracao
{
    public class ConfiguracaoEnderecoDiscoViewModel : ModeloApresentacao<Void, Void>
    {
        public ConfiguracaoEnderecoDiscoViewModel(NavigationController navigationController) : base(navigationController)
        {
        }
    }
}
