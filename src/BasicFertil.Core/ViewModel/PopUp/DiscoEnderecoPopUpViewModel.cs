/*
 * A popup with a single button that opens the disc address page for the fixed component "Disco 1".
 * AbrirPaginaAsync closes this popup, and any popups it was opened from, before the page is
 * pushed.
 */
using System.Windows.Input;
using BasicFertil.Core.ViewModel.Configuracao;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;

namespace BasicFertil.Core.ViewModel.PopUp
{
    public class DiscoEnderecoPopUpViewModel : ModeloApresentacaoPopUp
    {
        public DiscoEnderecoPopUpViewModel(NavigationController navigationController, ConfiguracaoEnderecoDiscoViewModel configuracaoEnderecoDisco)
            : base(navigationController)
        {
            BtnConfigurarEnderecoDisco = new Command(async () =>
            {
                configuracaoEnderecoDisco.Componente = "Disco 1";
                await AbrirPaginaAsync(configuracaoEnderecoDisco, null);
            });
        }

        public ICommand BtnConfigurarEnderecoDisco { get; }
    }
}
