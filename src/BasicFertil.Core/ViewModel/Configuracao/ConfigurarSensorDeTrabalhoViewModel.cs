using Verion.Presentation.View.UseCase;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.Configuracao
{
    public class ConfigurarSensorDeTrabalhoViewModel : ModeloApresentacao<Void, Void>
    {
        public ConfigurarSensorDeTrabalhoViewModel(NavigationController navigationController) : base(navigationController)
        {
        }
    }
}
