using System.Windows.Input;
using BasicFertil.Core.ViewModel.Configuracao;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;

namespace BasicFertil.Core.ViewModel.PopUp
{
    public class CorteEnderecoPopUpViewModel : ModeloApresentacaoPopUp
    {
        public CorteEnderecoPopUpViewModel(NavigationController navigationController, ConfiguracaoDeEnderecoViewModel configuracaoDeEndereco)
            : base(navigationController)
        {
            // Ligado ao botão Endereço.
            BtnConfigurarEnderecoDisco = new Command(async () =>
            {
                configuracaoDeEndereco.Componente = Componente;
                await AbrirPaginaAsync(configuracaoDeEndereco, null);
            });
        }

        // A seção de corte cujo endereço o popup abre ("Seção 1"...), definida pela página que o abre.
        public string Componente { get; set; } = "Seção 1";

        public ICommand BtnConfigurarEnderecoDisco { get; }
    }
}
