using System.Windows.Input;
using BasicFertil.Core.Estados;
using BasicFertil.Core.ViewModel.Configuracao;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;

namespace BasicFertil.Core.ViewModel.PopUp
{
    /// <summary>
    /// The advanced popup opened from the product root popup, with buttons for the dose error range
    /// page and the section cut inertia page. RootProdutoPopUpViewModel copies its Produto into
    /// this popup before opening it. Each page push concludes the whole popup chain first.
    /// </summary>
    public class ProdutoRootConfiguracaoAvancadaPopUpViewModel : ModeloApresentacaoPopUp
    {
        public ProdutoRootConfiguracaoAvancadaPopUpViewModel(NavigationController navigationController,
            FaixaDeErroDaDoseViewModel faixaDeErroDaDose,
            InerciaDoCorteDeSecaoViewModel inerciaDoCorteDeSecao) : base(navigationController)
        {
            BtnFaixaDeErro = new Command(async () =>
                await AbrirPaginaAsync(faixaDeErroDaDose, e => ConfiguracaoEstadoBtnFaixaDeErro = e));
            BtnInerciaDoCorteDeSecao = new Command(async () =>
                await AbrirPaginaAsync(inerciaDoCorteDeSecao, e => ConfiguracaoEstadoBtnInerciaDoCorteDeSecao = e));
        }

        public string Produto { get; set; } = "1";

        public EstadosDoBotao ConfiguracaoEstadoBtnFaixaDeErro { get; set; }
        public EstadosDoBotao ConfiguracaoEstadoBtnInerciaDoCorteDeSecao { get; set; }

        public ICommand BtnFaixaDeErro { get; }
        public ICommand BtnInerciaDoCorteDeSecao { get; }
    }
}
