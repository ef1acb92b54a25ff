/*
 * The advanced settings popup for a product, with buttons for the control, pulse and address
 * pages, each recording its press in its own state property. Every page opens through
 * AbrirPaginaAsync, which concludes this popup and any popups it was opened from before pushing
 * the page.
 */
using System.Windows.Input;
using BasicFertil.Core.Estados;
using BasicFertil.Core.ViewModel.Configuracao;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;

namespace BasicFertil.Core.ViewModel.PopUp
{
    public class ProdutoConfiguracaoAvancadaPopUpViewModel : ModeloApresentacaoPopUp
    {
        public ProdutoConfiguracaoAvancadaPopUpViewModel(NavigationController navigationController,
            ConfiguracaoDeControleViewModel configuracaoDeControle,
            ConfiguracaoDePulsosViewModel configuracaoDePulsos,
            ConfiguracaoDeEnderecoViewModel configuracaoDeEndereco) : base(navigationController)
        {
            BtnConfiguracaoDeControle = new Command(async () =>
                await AbrirPaginaAsync(configuracaoDeControle, e => ConfiguracaoEstadoBtnControle = e));
            BtnConfiguracaoDePulsos = new Command(async () =>
                await AbrirPaginaAsync(configuracaoDePulsos, e => ConfiguracaoEstadoBtnPulsos = e));
            BtnConfiguracaoDeEndereco = new Command(async () =>
            {
                // With the default Produto of "1", the address page receives "Produto 1", so
                // Produto must be set before the press to address another product.
                configuracaoDeEndereco.Componente = "Produto " + Produto;
                await AbrirPaginaAsync(configuracaoDeEndereco, e => ConfiguracaoEstadoBtnEndereco = e);
            });
        }

        public string Produto { get; set; } = "1";

        public EstadosDoBotao ConfiguracaoEstadoBtnControle { get; set; }
        public EstadosDoBotao ConfiguracaoEstadoBtnPulsos { get; set; }
        public EstadosDoBotao ConfiguracaoEstadoBtnEndereco { get; set; }

        public ICommand BtnConfiguracaoDeControle { get; }
        public ICommand BtnConfiguracaoDePulsos { get; }
        public ICommand BtnConfiguracaoDeEndereco { get; }
    }
}
