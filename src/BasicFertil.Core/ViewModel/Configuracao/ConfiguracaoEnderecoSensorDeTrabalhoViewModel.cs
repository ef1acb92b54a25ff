using Verion.Presentation.View.UseCase;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.Configuracao
{
    public class ConfiguracaoEnderecoSensorDeTrabalhoViewModel : ModeloApresentacao<Void, Void>
    {
        public ConfiguracaoEnderecoSensorDeTrabalhoViewModel(NavigationController navigationController) : base(navigationController)
        {
        }
    }
}
