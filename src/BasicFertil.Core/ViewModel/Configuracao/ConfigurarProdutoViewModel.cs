using Verion.Presentation.View.UseCase;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.Configuracao
{
    public class ConfigurarProdutoViewModel : ModeloApresentacao<Void, Void>
    {
        public ConfigurarProdutoViewModel(NavigationController navigationController) : base(navigationController)
        {
        }
    }
}
