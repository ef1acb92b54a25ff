/*
 * The work-sensor address screen. It inherits all of its behaviour from
 * ModeloConfiguracaoDeEndereco, using the navigation controller and the shared configuration.
 */
using BasicFertil.Core.ViewModel.Dados;
using Verion.Presentation.View.UseCase;

namespace BasicFertil.Core.ViewModel.Configuracao
{
    public class ConfiguracaoEnderecoSensorDeTrabalhoViewModel : ModeloConfiguracaoDeEndereco
    {
        public ConfiguracaoEnderecoSensorDeTrabalhoViewModel(NavigationController navigationController, ConfiguracaoDoControlador configuracao)
            : base(navigationController, configuracao)
        {
        }
    }
}
