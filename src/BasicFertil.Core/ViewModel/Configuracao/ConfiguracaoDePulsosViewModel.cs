using Verion.Presentation.View.UseCase;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.Configuracao
{
    public class ConfiguracaoDePulsosViewModel : ModeloApresentacao<Void, Void>
    {
        public ConfiguracaoDePulsosViewModel(NavigationController navigationController) : base(navigationController)
        {
        }
    }
}
