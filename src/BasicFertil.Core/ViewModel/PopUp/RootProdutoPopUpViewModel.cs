/*
 * The product node's popup on the Root page. Calibration evaluation and tank configuration are
 * pages, so their buttons conclude the popup chain before pushing them. Advanced configuration is
 * a popup opened on top of this one through AbrirPopUpAsync, so a page chosen there also closes
 * this popup. Each button keeps its press state in its own property.
 */
using System.Windows.Input;
using BasicFertil.Core.Estados;
using BasicFertil.Core.ViewModel.Avaliacao;
using BasicFertil.Core.ViewModel.Configuracao;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;

namespace BasicFertil.Core.ViewModel.PopUp
{
    public class RootProdutoPopUpViewModel : ModeloApresentacaoPopUp
    {
        public RootProdutoPopUpViewModel(NavigationController navigationController,
            AvaliarCalibracaoProdutoViewModel avaliarCalibracaoProduto,
            ConfigurarTanqueProdutoViewModel configurarTanqueProduto,
            ProdutoRootConfiguracaoAvancadaPopUpViewModel produtoRootConfiguracaoAvancadaPopUp) : base(navigationController)
        {
            BtnAvaliarCalibracao = new Command(async () =>
                await AbrirPaginaAsync(avaliarCalibracaoProduto, e => ConfiguracaoEstadoBtnAvaliarCalibracao = e));
            BtnConfigurarTanque = new Command(async () =>
                await AbrirPaginaAsync(configurarTanqueProduto, e => ConfiguracaoEstadoBtnConfigurarTanque = e));
            BtnConfiguracaoAvancada = new Command(async () =>
            {
                // Produto comes from the node parameter that RootViewModel sets, "1" by default,
                // and is copied before the advanced popup opens.
                produtoRootConfiguracaoAvancadaPopUp.Produto = Produto;
                await AbrirPopUpAsync(produtoRootConfiguracaoAvancadaPopUp, e => ConfiguracaoEstadoBtnConfiguracaoAvancada = e);
            });
        }

        public string Produto { get; set; } = "1";

        public EstadosDoBotao ConfiguracaoEstadoBtnAvaliarCalibracao { get; set; }
        public EstadosDoBotao ConfiguracaoEstadoBtnConfigurarTanque { get; set; }
        public EstadosDoBotao ConfiguracaoEstadoBtnConfiguracaoAvancada { get; set; }

        public ICommand BtnAvaliarCalibracao { get; }
        public ICommand BtnConfigurarTanque { get; }
        public ICommand BtnConfiguracaoAvancada { get; }
    }
}
