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
            // Bound to the Endereço button.
            BtnConfigurarEnderecoDisco = new Command(async () =>
            {
                configuracaoDeEndereco.Componente = Componente;
                await AbrirPaginaAsync(configuracaoDeEndereco, null);
            });
        }

        // The cut section whose address the popup opens ("Seção 1"...), set by the page that opens it.
        public string Componente { get; set; } = "Seção 1";

        public ICommand BtnConfigurarEnderecoDisco { get; }
    }
}
