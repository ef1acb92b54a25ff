using BasicFertil.Core.ViewModel;
using BasicFertil.Core.ViewModel.Avaliacao;
using BasicFertil.Core.ViewModel.Configuracao;
using BasicFertil.Core.ViewModel.Dados;
using BasicFertil.Core.ViewModel.Informacao;
using BasicFertil.Core.ViewModel.PopUp;
using BasicFertil.Core.ViewModel.Teste;
using BasicFertil.View;
using BasicFertil.View.Configuracao;
using BasicFertil.View.Informacao;
using BasicFertil.View.PopUp;
using BasicFertil.View.Teste;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BasicFertil
{
    // The composition root: one configuration, the view models (each after the screens it opens) and their screens.
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class App : Application
    {
        readonly NavigationController navegacao = new NavigationController();

        public App()
        {
            InitializeComponent();

            var configuracao = new ConfiguracaoDoControlador();
            var controladorDoFertil = new ControladorDoFertilViewModel(configuracao);

            var avisoDeSensorTrabalhoPopUp = new AvisoDeSensorTrabalhoPopUpViewModel(navegacao);
            var avisoDeVelocidadeTrabalhoPopUp = new AvisoDeVelocidadeTrabalhoPopUpViewModel(navegacao);
            var avisoVazaoDeOleoValorRpmPopUp = new AvisoVazaoDeOleoValorRpmPopUpViewModel(navegacao);
            var avisoVazaoDeOleoCilindradaPopUp = new AvisoVazaoDeOleoCilindradaPopUpViewModel(navegacao);
            var avisoVazaoDeOleoVazaoPopUp = new AvisoVazaoDeOleoVazaoPopUpViewModel(navegacao);
            var avisoTesteCalibracaoPopUp = new AvisoTesteCalibracaoPopUpViewModel(navegacao);
            var avisoTesteRpmPopUp = new AvisoTesteRpmPopUpViewModel(navegacao);
            var avisoTesteDePesoPopUp = new AvisoTesteDePesoPopUpViewModel(navegacao);

            var configuracaoDeEndereco = new ConfiguracaoDeEnderecoViewModel(navegacao);
            var configuracaoEnderecoDisco = new ConfiguracaoEnderecoDiscoViewModel(navegacao);
            var configuracaoEnderecoSensorDeTrabalho = new ConfiguracaoEnderecoSensorDeTrabalhoViewModel(navegacao);
            var corteEnderecoPopUp = new CorteEnderecoPopUpViewModel(navegacao);
            var discoEnderecoPopUp = new DiscoEnderecoPopUpViewModel(navegacao);
            var sensorDeTrabalhoPopUp = new SensorDeTrabalhoPopUpViewModel(navegacao);

            var faixaDeErroDaDose = new FaixaDeErroDaDoseViewModel(navegacao);
            var inerciaDoCorteDeSecao = new InerciaDoCorteDeSecaoViewModel(navegacao);
            var configuracaoDeControle = new ConfiguracaoDeControleViewModel(navegacao);
            var configuracaoDePulsos = new ConfiguracaoDePulsosViewModel(navegacao);
            var configurarTanqueProduto = new ConfigurarTanqueProdutoViewModel(navegacao);
            var encherTanque = new EncherTanqueViewModel(navegacao);
            var distanciaEntreGpsAplicacao = new DistanciaEntreGpsAplicacaoViewModel<object, object>(navegacao);
            var tamanhoDasSecoes = new TamanhoDasSecoesViewModel<object, object>(navegacao);
            var configurarSecao = new ConfigurarSecaoViewModel(navegacao);
            var doseTeorica = new DoseTeoricaViewModel(navegacao);
            var configurarVelocidadeDeTrabalho = new ConfigurarVelocidadeDeTrabalhoViewModel(navegacao);
            var informacaoDoSistema = new InformacaoDoSistemaViewModel(navegacao);
            var informacaoDoGps = new InformacaoDoGpsViewModel(navegacao);
            var avaliarCalibracaoProduto = new AvaliarCalibracaoProdutoViewModel(navegacao);
            var avaliarCalibracaoSecao = new AvaliarCalibracaoSecaoViewModel(navegacao);
            var estimarVazaoOleo = new EstimarVazaoOleoViewModel(navegacao);
            var testeDeRpmMaximo = new TesteDeRpmMaximoViewModel(navegacao);
            var testeDeCalibracao = new TesteDeCalibracaoViewModel(navegacao);
            var testeDePesoSecao = new TesteDePesoSecaoViewModel(navegacao);

            var enderecoDaEletronicaDisco = new EnderecoDaEletronicaDiscoViewModel(navegacao);
            var enderecoDaEletronicaSensorDeTrabalho = new EnderecoDaEletronicaSensorDeTrabalhoViewModel(navegacao);
            var motorConfiguracaoAvancadaPopUp = new MotorConfiguracaoAvancadaPopUpViewModel(navegacao);
            var produtoConfiguracaoAvancadaPopUp = new ProdutoConfiguracaoAvancadaPopUpViewModel(navegacao);
            var enderecoDaEletronicaProduto = new EnderecoDaEletronicaProdutoViewModel(navegacao);

            var configurarControleDoDiscoDistribuicao = new ConfigurarControleDoDiscoDistribuicaoViewModel(navegacao);
            var configurarSensorDeTrabalho = new ConfigurarSensorDeTrabalhoViewModel(navegacao);
            var configurarProduto = new ConfigurarProdutoViewModel(navegacao);
            var configuracaoDeInstalacao = new ConfiguracaoDeInstalacaoViewModel(navegacao);

            var sistemaPopUp = new SistemaPopUpViewModel(navegacao);
            var gpsPopUp = new GpsPopUpViewModel(navegacao);
            var motorRootPopUp = new MotorRootPopUpViewModel(navegacao);
            var controladorRootPopUp = new ControladorRootPopUpViewModel(navegacao);
            var produtoRootConfiguracaoAvancadaPopUp = new ProdutoRootConfiguracaoAvancadaPopUpViewModel(navegacao);
            var rootProdutoPopUp = new RootProdutoPopUpViewModel(navegacao);
            var rootDiscoPopUp = new RootDiscoPopUpViewModel(navegacao);
            var rootCortePopUp = new RootCortePopUpViewModel(navegacao);
            var tanqueRootOperacaoPopUp = new TanqueRootOperacaoPopUpViewModel(navegacao);

            var root = new RootViewModel(navegacao);

            Registrar(avisoDeSensorTrabalhoPopUp, new AvisoDeSensorTrabalhoPopUp(avisoDeSensorTrabalhoPopUp));
            Registrar(avisoDeVelocidadeTrabalhoPopUp, new AvisoDeVelocidadeTrabalhoPopUp(avisoDeVelocidadeTrabalhoPopUp));
            Registrar(avisoVazaoDeOleoValorRpmPopUp, new AvisoVazaoDeOleoValorRpmPopUp(avisoVazaoDeOleoValorRpmPopUp));
            Registrar(avisoVazaoDeOleoCilindradaPopUp, new AvisoVazaoDeOleoCilindradaPopUp(avisoVazaoDeOleoCilindradaPopUp));
            Registrar(avisoVazaoDeOleoVazaoPopUp, new AvisoVazaoDeOleoVazaoPopUp(avisoVazaoDeOleoVazaoPopUp));
            Registrar(avisoTesteCalibracaoPopUp, new AvisoTesteCalibracaoPopUp(avisoTesteCalibracaoPopUp));
            Registrar(avisoTesteRpmPopUp, new AvisoTesteRpmPopUp(avisoTesteRpmPopUp));
            Registrar(avisoTesteDePesoPopUp, new AvisoTesteDePesoPopUp(avisoTesteDePesoPopUp));

            Registrar(configuracaoDeEndereco, new ConfiguracaoDeEndereco(configuracaoDeEndereco));
            Registrar(configuracaoEnderecoDisco, new ConfiguracaoEnderecoDisco(configuracaoEnderecoDisco));
            Registrar(configuracaoEnderecoSensorDeTrabalho, new ConfiguracaoEnderecoSensorDeTrabalho(configuracaoEnderecoSensorDeTrabalho));
            var corteEnderecoPopUpTela = Registrar(corteEnderecoPopUp, new CorteEnderecoPopUp(corteEnderecoPopUp));
            var discoEnderecoPopUpTela = Registrar(discoEnderecoPopUp, new DiscoEnderecoPopUp(discoEnderecoPopUp));
            var sensorTrabalhoPopUpTela = Registrar(sensorDeTrabalhoPopUp, new SensorTrabalhoPopUp(sensorDeTrabalhoPopUp));

            Registrar(faixaDeErroDaDose, new FaixaDeErroDaDose(faixaDeErroDaDose));
            Registrar(inerciaDoCorteDeSecao, new InerciaDoCorteDeSecao(inerciaDoCorteDeSecao));
            Registrar(configuracaoDeControle, new ConfiguracaoDeControle(configuracaoDeControle));
            Registrar(configuracaoDePulsos, new ConfiguracaoDePulsos(configuracaoDePulsos));
            Registrar(configurarTanqueProduto, new ConfigurarTanqueProduto(configurarTanqueProduto));
            Registrar(encherTanque, new EncherTanque(encherTanque));
            Registrar(distanciaEntreGpsAplicacao, new DistanciaEntreGpsAplicacao(distanciaEntreGpsAplicacao));
            Registrar(tamanhoDasSecoes, new TamanhoDasSecoes(tamanhoDasSecoes));
            Registrar(configurarSecao, new ConfigurarSecao(configurarSecao));
            Registrar(estimarVazaoOleo, new EstimarVazaoOleo(estimarVazaoOleo));
            Registrar(testeDePesoSecao, new TesteDePesoSecao(testeDePesoSecao));

            Registrar(enderecoDaEletronicaDisco, new EnderecoDaEletronicaDisco(enderecoDaEletronicaDisco, discoEnderecoPopUpTela));
            Registrar(enderecoDaEletronicaSensorDeTrabalho, new EnderecoDaEletronicaSensorDeTrabalho(enderecoDaEletronicaSensorDeTrabalho, sensorTrabalhoPopUpTela));
            var motorConfiguracaoAvancadaPopUpTela = Registrar(motorConfiguracaoAvancadaPopUp, new MotorConfiguracaoAvancadaPopUp(motorConfiguracaoAvancadaPopUp));
            var produtoConfiguracaoAvancadaPopUpTela = Registrar(produtoConfiguracaoAvancadaPopUp, new ProdutoConfiguracaoAvancadaPopUp(produtoConfiguracaoAvancadaPopUp));

            Registrar(configurarControleDoDiscoDistribuicao, new ConfigurarControleDoDiscoDistribuicao(configurarControleDoDiscoDistribuicao));
            Registrar(configurarSensorDeTrabalho, new ConfigurarSensorDeTrabalho(configurarSensorDeTrabalho));
            Registrar(configuracaoDeInstalacao, new ConfiguracaoDeInstalacao(configuracaoDeInstalacao));

            MainPage = new NavigationPage(Registrar(root, new Root(
                root,
                Registrar(sistemaPopUp, new SistemaPopUp(sistemaPopUp)),
                Registrar(gpsPopUp, new GpsPopUp(gpsPopUp)),
                Registrar(controladorRootPopUp, new ControladorRootPopUp(controladorRootPopUp)),
                produtoConfiguracaoAvancadaPopUpTela,
                Registrar(rootDiscoPopUp, new RootDiscoPopUp(rootDiscoPopUp)),
                Registrar(rootCortePopUp, new RootCortePopUp(rootCortePopUp)),
                Registrar(motorRootPopUp, new MotorRootPopUp(motorRootPopUp)),
                motorConfiguracaoAvancadaPopUpTela,
                Registrar(rootProdutoPopUp, new RootProdutoPopUp(rootProdutoPopUp)),
                Registrar(produtoRootConfiguracaoAvancadaPopUp, new ProdutoRootConfiguracaoAvancadaPopUp(produtoRootConfiguracaoAvancadaPopUp)),
                Registrar(tanqueRootOperacaoPopUp, new TanqueRootOperacaoPopUp(tanqueRootOperacaoPopUp)))));
        }

        T Registrar<TIn, TOut, T>(PresentationModelBase<TIn, TOut> modelo, T tela) where T : Presenter<TIn, TOut>
        {
            navegacao.Registrar(modelo, tela);
            return tela;
        }
    }
}
