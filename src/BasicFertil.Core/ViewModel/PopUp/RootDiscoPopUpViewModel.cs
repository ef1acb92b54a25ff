/*
 * The distribution disc node's popup on the Root page. One button opens the disc control page, and
 * the other opens the disc address page for the fixed component "Disco 1". Neither passes a button
 * state setter, and both conclude the popup chain before pushing their page.
 */
using System.Windows.Input;
using BasicFertil.Core.ViewModel.Configuracao;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;

namespace BasicFertil.Core.ViewModel.PopUp
{
    public class RootDiscoPopUpViewModel : ModeloApresentacaoPopUp
    {
        public RootDiscoPopUpViewModel(NavigationController navigationController,
            ConfigurarControleDoDiscoDistribuicaoViewModel configurarControleDoDiscoDistribuicao,
            ConfiguracaoEnderecoDiscoViewModel configuracaoEnderecoDisco) : base(navigationController)
        {
            BtnControleDiscoDistribuicao = new Command(async () => await AbrirPaginaAsync(configurarControleDoDiscoDistribuicao, null));
            // Ligado ao botão Endereço.
            BtnConfiguracaoDeControle = new Command(async () =>
            {
                configuracaoEnderecoDisco.Componente = "Disco 1";
                await AbrirPaginaAsync(configuracaoEnderecoDisco, null);
            });
        }

        public ICommand BtnControleDiscoDistribuicao { get; }
        public ICommand BtnConfiguracaoDeControle { get; }
    }
}
