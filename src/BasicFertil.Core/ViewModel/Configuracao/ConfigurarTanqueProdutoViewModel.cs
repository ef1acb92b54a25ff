using Verion.Presentation.View.UseCase;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.Configuracao
{
    public class ConfigurarTanqueProdutoViewModel : ModeloApresentacao<Void, Void>
    {
        public ConfigurarTanqueProdutoViewModel(NavigationController navigationController) : base(navigationController)
        {
        }
    }
}
