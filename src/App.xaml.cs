using BasicFertil.Core.ViewModel;
using BasicFertil.Core.ViewModel.PopUp;
using BasicFertil.View;
using BasicFertil.View.PopUp;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BasicFertil
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class App : Application
    {
        readonly NavigationController navegacao = new NavigationController();

        public App()
        {
            InitializeComponent();

            var root = new RootViewModel(navegacao);
            var sistema = new SistemaPopUpViewModel(navegacao);
            var gps = new GpsPopUpViewModel(navegacao);
            var controlador = new ControladorRootPopUpViewModel(navegacao);
            var produtoConfiguracaoAvancada = new ProdutoConfiguracaoAvancadaPopUpViewModel(navegacao);
            var disco = new RootDiscoPopUpViewModel(navegacao);
            var corte = new RootCortePopUpViewModel(navegacao);
            var motor = new MotorRootPopUpViewModel(navegacao);
            var motorConfiguracaoAvancada = new MotorConfiguracaoAvancadaPopUpViewModel(navegacao);
            var produto = new RootProdutoPopUpViewModel(navegacao);
            var produtoRootConfiguracaoAvancada = new ProdutoRootConfiguracaoAvancadaPopUpViewModel(navegacao);
            var tanque = new TanqueRootOperacaoPopUpViewModel(navegacao);

            MainPage = new NavigationPage(Registrar(root, new Root(
                root,
                Registrar(sistema, new SistemaPopUp(sistema)),
                Registrar(gps, new GpsPopUp(gps)),
                Registrar(controlador, new ControladorRootPopUp(controlador)),
                Registrar(produtoConfiguracaoAvancada, new ProdutoConfiguracaoAvancadaPopUp(produtoConfiguracaoAvancada)),
                Registrar(disco, new RootDiscoPopUp(disco)),
                Registrar(corte, new RootCortePopUp(corte)),
                Registrar(motor, new MotorRootPopUp(motor)),
                Registrar(motorConfiguracaoAvancada, new MotorConfiguracaoAvancadaPopUp(motorConfiguracaoAvancada)),
                Registrar(produto, new RootProdutoPopUp(produto)),
                Registrar(produtoRootConfiguracaoAvancada, new ProdutoRootConfiguracaoAvancadaPopUp(produtoRootConfiguracaoAvancada)),
                Registrar(tanque, new TanqueRootOperacaoPopUp(tanque)))));
        }

        T Registrar<TIn, TOut, T>(PresentationModelBase<TIn, TOut> modelo, T tela) where T : Presenter<TIn, TOut>
        {
            navegacao.Registrar(modelo, tela);
            return tela;
        }
    }
}
