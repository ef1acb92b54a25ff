/*
 * The disk address screen. It inherits all of its behaviour from ModeloConfiguracaoDeEndereco,
 * using the navigation controller and the shared configuration.
 */
using BasicFertil.Core.ViewModel.Dados;
using Verion.Presentation.View.UseCase;

namespace BasicFertil.Core.ViewModel.Configuracao
{
    public class ConfiguracaoEnderecoDiscoViewModel : ModeloConfiguracaoDeEndereco
    {
        public ConfiguracaoEnderecoDiscoViewModel(NavigationController navigationController, ConfiguracaoDoControlador configuracao)
            : base(navigationController, configuracao)
        {
        }
    }
}
