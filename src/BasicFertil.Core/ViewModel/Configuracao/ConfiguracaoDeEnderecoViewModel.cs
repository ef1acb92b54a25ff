/*
 * The main cut-address screen. It inherits all of its behaviour from ModeloConfiguracaoDeEndereco,
 * bound to the navigation controller and the shared configuration.
 */
using BasicFertil.Core.ViewModel.Dados;
using Verion.Presentation.View.UseCase;

namespace BasicFertil.Core.ViewModel.Configuracao
{
    public class ConfiguracaoDeEnderecoViewModel : ModeloConfiguracaoDeEndereco
    {
        public ConfiguracaoDeEnderecoViewModel(NavigationController navigationController, ConfiguracaoDoControlador configuracao)
            : base(navigationController, configuracao)
        {
        }
    }
}
