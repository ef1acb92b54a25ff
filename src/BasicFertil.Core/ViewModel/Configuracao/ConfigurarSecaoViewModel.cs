using Verion.Presentation.View.UseCase;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.Configuracao
{
    public class ConfigurarSecaoViewModel : ModeloApresentacao<Void, Void>
    {
        public ConfigurarSecaoViewModel(NavigationController navigationController) : base(navigationController)
        {
        }
    }
}
