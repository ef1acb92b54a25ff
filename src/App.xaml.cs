/*
 * Builds the whole app at start-up and wires it to one navigation controller. The constructor
 * first creates a single controller configuration and a controller view model, then every view
 * model in dependency order: screens with no view-model dependencies first, and each screen after
 * the view models it is given to open. It then pairs each view model with its page through
 * Registrar. Last, it wraps the Root page in a NavigationPage as MainPage. The configuration
 * object and the navigation controller are the shared state: every view model gets the same
 * navigation instance, and most get the same configuration.
 */
using BasicFertil.Core.ViewModel;
using BasicFertil.Core.ViewModel.Avaliacao;
using BasicFertil.Core.ViewModel.Configuracao;
using BasicFertil.Core.ViewModel.Dados;
using BasicFertil.Core.ViewModel.Informacao;
using BasicFertil.Core.ViewModel.PopUp;
using BasicFertil.Core.ViewModel.Teste;
using BasicFertil.View;
using BasicFertil.View.Avaliacao;
using BasicFertil.View.Configuracao;
using BasicFertil.View.Informacao;
using BasicFertil.View.PopUp;
using BasicFertil.View.Teste;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BasicFertil
{
    // A raiz de composição: uma configuração, os modelos de apresentação (cada um após as telas que abre) e suas telas.
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class App : Application
    {
        /// <summary>
        /// Every view model receives this same instance and every page registration goes to it, so
        /// all model-to-page pairings live in one place.
        /// </summary>
        readonly NavigationController navegacao = new NavigationController();

        // O controlador ao qual o aplicativo está ligado informa quantos motores tem.
        public App(int quantidadeDeMotores = 1)
        {
            // Runs before any page is built, so the resources declared in App.xaml already exist
            // when the page constructors below run.
            InitializeComponent();

            // The single configuration instance shared by every view model that takes one. A value
            // one screen's Gravar writes is what another screen's AoIniciar later reads. For
            // example, App(2) makes ConfigurarProdutoViewModel show QuantidadeDeMotores as 2 when
            // it starts.
            var configuracao = new ConfiguracaoDoControlador { QuantidadeDeMotores = quantidadeDeMotores };
            // Shared by the GPS information screen, the product electronics-address screen and the
            // root view model.
            var controladorDoFertil = new ControladorDoFertilViewModel(configuracao);

            // Warning pop-ups need only the navigation controller, so they come first and can be
            // passed to the screens below that open them.
            var avisoDeSensorTrabalhoPopUp = new AvisoDeSensorTrabalhoPopUpViewModel(navegacao);
            var avisoDeVelocidadeTrabalhoPopUp = new AvisoDeVelocidadeTrabalhoPopUpViewModel(navegacao);
            var avisoVazaoDeOleoValorRpmPopUp = new AvisoVazaoDeOleoValorRpmPopUpViewModel(navegacao);
            var avisoVazaoDeOleoCilindradaPopUp = new AvisoVazaoDeOleoCilindradaPopUpViewModel(navegacao);
            var avisoVazaoDeOleoVazaoPopUp = new AvisoVazaoDeOleoVazaoPopUpViewModel(navegacao);
            var avisoTesteCalibracaoPopUp = new AvisoTesteCalibracaoPopUpViewModel(navegacao);
            var avisoTesteRpmPopUp = new AvisoTesteRpmPopUpViewModel(navegacao);
            var avisoTesteDePesoPopUp = new AvisoTesteDePesoPopUpViewModel(navegacao);

            // The three address view models must exist before the three pop-ups on the next lines,
            // which each take one of them.
            var configuracaoDeEndereco = new ConfiguracaoDeEnderecoViewModel(navegacao, configuracao);
            var configuracaoEnderecoDisco = new ConfiguracaoEnderecoDiscoViewModel(navegacao, configuracao);
            var configuracaoEnderecoSensorDeTrabalho = new ConfiguracaoEnderecoSensorDeTrabalhoViewModel(navegacao, configuracao);
            var corteEnderecoPopUp = new CorteEnderecoPopUpViewModel(navegacao, configuracaoDeEndereco);
            var discoEnderecoPopUp = new DiscoEnderecoPopUpViewModel(navegacao, configuracaoEnderecoDisco);
            var sensorDeTrabalhoPopUp = new SensorDeTrabalhoPopUpViewModel(navegacao, configuracaoEnderecoSensorDeTrabalho);

            var faixaDeErroDaDose = new FaixaDeErroDaDoseViewModel(navegacao, configuracao);
            var inerciaDoCorteDeSecao = new InerciaDoCorteDeSecaoViewModel(navegacao, configuracao);
            var configuracaoDeControle = new ConfiguracaoDeControleViewModel(navegacao, configuracao);
            var configuracaoDePulsos = new ConfiguracaoDePulsosViewModel(navegacao, configuracao);
            var configurarTanqueProduto = new ConfigurarTanqueProdutoViewModel(navegacao, configuracao);
            var encherTanque = new EncherTanqueViewModel(navegacao, configuracao);
            // Uses object for input and output: ConfigurarSecaoViewModel passes in its current
            // double and converts whatever comes back with its Numero helper.
            var distanciaEntreGpsAplicacao = new DistanciaEntreGpsAplicacaoViewModel<object, object>(navegacao);
            var tamanhoDasSecoes = new TamanhoDasSecoesViewModel<object, object>(navegacao);
            // Needs the two generic editors built on the two lines above.
            var configurarSecao = new ConfigurarSecaoViewModel(navegacao, configuracao, tamanhoDasSecoes, distanciaEntreGpsAplicacao);
            var doseTeorica = new DoseTeoricaViewModel(navegacao, configuracao);
            var configurarVelocidadeDeTrabalho = new ConfigurarVelocidadeDeTrabalhoViewModel(navegacao, configuracao, avisoDeVelocidadeTrabalhoPopUp);
            var informacaoDoSistema = new InformacaoDoSistemaViewModel(navegacao, configuracao, typeof(App).Assembly.GetName().Version.ToString(3));
            var informacaoDoGps = new InformacaoDoGpsViewModel(navegacao, controladorDoFertil);
            var avaliarCalibracaoProduto = new AvaliarCalibracaoProdutoViewModel(navegacao);
            var avaliarCalibracaoSecao = new AvaliarCalibracaoSecaoViewModel(navegacao);
            // Built before testeDeRpmMaximo, which takes it as a constructor argument.
            var estimarVazaoOleo = new EstimarVazaoOleoViewModel(navegacao, configuracao, avisoVazaoDeOleoValorRpmPopUp, avisoVazaoDeOleoCilindradaPopUp,
                avisoVazaoDeOleoVazaoPopUp);
            // Receives estimarVazaoOleo, which carries the three oil-flow warning pop-ups created
            // earlier.
            var testeDeRpmMaximo = new TesteDeRpmMaximoViewModel(navegacao, configuracao, estimarVazaoOleo);
            var testeDeCalibracao = new TesteDeCalibracaoViewModel(navegacao, configuracao);
            var testeDePesoSecao = new TesteDePesoSecaoViewModel(navegacao, configuracao);

            // These take the address pop-ups built earlier, so they must come after them.
            var enderecoDaEletronicaDisco = new EnderecoDaEletronicaDiscoViewModel(navegacao, configuracao, discoEnderecoPopUp);
            var enderecoDaEletronicaSensorDeTrabalho = new EnderecoDaEletronicaSensorDeTrabalhoViewModel(navegacao, configuracao, sensorDeTrabalhoPopUp);
            // The motor and product advanced pop-ups are given the same control, pulse and address
            // view models. Edits made through either pop-up therefore land in the same objects.
            var motorConfiguracaoAvancadaPopUp = new MotorConfiguracaoAvancadaPopUpViewModel(navegacao, configuracaoDeControle, configuracaoDePulsos,
                configuracaoDeEndereco);
            var produtoConfiguracaoAvancadaPopUp = new ProdutoConfiguracaoAvancadaPopUpViewModel(navegacao, configuracaoDeControle, configuracaoDePulsos,
                configuracaoDeEndereco);
            // Needs motorConfiguracaoAvancadaPopUp, which is created just above, along with the
            // cut-address pop-up.
            var enderecoDaEletronicaProduto = new EnderecoDaEletronicaProdutoViewModel(navegacao, configuracao, controladorDoFertil,
                motorConfiguracaoAvancadaPopUp, corteEnderecoPopUp);

            // The installation branch is built from its leaves upward: disk, work sensor and
            // product screens first, then the installation screen that opens all three.
            var configurarControleDoDiscoDistribuicao = new ConfigurarControleDoDiscoDistribuicaoViewModel(navegacao, configuracao,
                enderecoDaEletronicaDisco);
            var configurarSensorDeTrabalho = new ConfigurarSensorDeTrabalhoViewModel(navegacao, configuracao,
                enderecoDaEletronicaSensorDeTrabalho, avisoDeSensorTrabalhoPopUp);
            var configurarProduto = new ConfigurarProdutoViewModel(navegacao, configuracao, configurarTanqueProduto, configurarSecao,
                enderecoDaEletronicaProduto, faixaDeErroDaDose, configuracaoDeControle);
            var configuracaoDeInstalacao = new ConfiguracaoDeInstalacaoViewModel(navegacao, configuracao, configurarProduto,
                configurarSensorDeTrabalho, configurarControleDoDiscoDistribuicao);

            // configurarSensorDeTrabalho is reachable both from this system pop-up and from the
            // installation screen, and it is the same instance in both places.
            var sistemaPopUp = new SistemaPopUpViewModel(navegacao, configuracaoDeInstalacao, configurarSensorDeTrabalho,
                configurarVelocidadeDeTrabalho, informacaoDoSistema);
            var gpsPopUp = new GpsPopUpViewModel(navegacao, informacaoDoGps);
            var motorRootPopUp = new MotorRootPopUpViewModel(navegacao, avisoTesteCalibracaoPopUp, avisoTesteRpmPopUp, avisoTesteDePesoPopUp,
                testeDeCalibracao, testeDeRpmMaximo, testeDePesoSecao, avaliarCalibracaoProduto, motorConfiguracaoAvancadaPopUp);
            var controladorRootPopUp = new ControladorRootPopUpViewModel(navegacao, avisoTesteDePesoPopUp, testeDePesoSecao, motorConfiguracaoAvancadaPopUp);
            var produtoRootConfiguracaoAvancadaPopUp = new ProdutoRootConfiguracaoAvancadaPopUpViewModel(navegacao, faixaDeErroDaDose, inerciaDoCorteDeSecao);
            var rootProdutoPopUp = new RootProdutoPopUpViewModel(navegacao, avaliarCalibracaoProduto, configurarTanqueProduto,
                produtoRootConfiguracaoAvancadaPopUp);
            var rootDiscoPopUp = new RootDiscoPopUpViewModel(navegacao, configurarControleDoDiscoDistribuicao, configuracaoEnderecoDisco);
            var rootCortePopUp = new RootCortePopUpViewModel(navegacao, configuracaoDeEndereco);
            var tanqueRootOperacaoPopUp = new TanqueRootOperacaoPopUpViewModel(navegacao, encherTanque);

            // The root view model is built last because it takes the root pop-ups, plus
            // doseTeorica and configurarTanqueProduto directly.
            var root = new RootViewModel(navegacao, controladorDoFertil, sistemaPopUp, gpsPopUp, motorRootPopUp, controladorRootPopUp,
                rootProdutoPopUp, rootCortePopUp, rootDiscoPopUp, tanqueRootOperacaoPopUp, doseTeorica, configurarTanqueProduto);

            // Page registration starts only after every view model exists. Each page receives its
            // own view model, and Registrar returns that page.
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
            // These three pages are kept because the electronics-address pages registered further
            // down take them as constructor arguments.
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
            Registrar(doseTeorica, new DoseTeorica(doseTeorica));
            Registrar(estimarVazaoOleo, new EstimarVazaoOleo(estimarVazaoOleo));
            Registrar(testeDePesoSecao, new TesteDePesoSecao(testeDePesoSecao));
            Registrar(testeDeCalibracao, new TesteDeCalibracao(testeDeCalibracao));
            Registrar(testeDeRpmMaximo, new TesteDeRpmMaximo(testeDeRpmMaximo));
            Registrar(configurarVelocidadeDeTrabalho, new ConfigurarVelocidadeDeTrabalho(configurarVelocidadeDeTrabalho));
            Registrar(informacaoDoSistema, new InformacaoDoSistema(informacaoDoSistema));
            Registrar(informacaoDoGps, new InformacaoDoGps(informacaoDoGps));
            Registrar(avaliarCalibracaoProduto, new AvaliarCalibracaoProduto(avaliarCalibracaoProduto));
            Registrar(avaliarCalibracaoSecao, new AvaliarCalibracaoSecao(avaliarCalibracaoSecao));

            // This page receives the disk-address pop-up page kept above, next to its own view
            // model.
            Registrar(enderecoDaEletronicaDisco, new EnderecoDaEletronicaDisco(enderecoDaEletronicaDisco, discoEnderecoPopUpTela));
            Registrar(enderecoDaEletronicaSensorDeTrabalho, new EnderecoDaEletronicaSensorDeTrabalho(enderecoDaEletronicaSensorDeTrabalho, sensorTrabalhoPopUpTela));
            // This one page instance is passed twice: to the product electronics-address page
            // below and to the Root page.
            var motorConfiguracaoAvancadaPopUpTela = Registrar(motorConfiguracaoAvancadaPopUp, new MotorConfiguracaoAvancadaPopUp(motorConfiguracaoAvancadaPopUp));
            Registrar(enderecoDaEletronicaProduto, new EnderecoDaEletronicaProduto(enderecoDaEletronicaProduto, motorConfiguracaoAvancadaPopUpTela,
                corteEnderecoPopUpTela));
            // Kept only so it can be handed to the Root page.
            var produtoConfiguracaoAvancadaPopUpTela = Registrar(produtoConfiguracaoAvancadaPopUp, new ProdutoConfiguracaoAvancadaPopUp(produtoConfiguracaoAvancadaPopUp));

            // The installation-branch pages are registered here but not passed into any other
            // page.
            Registrar(configurarControleDoDiscoDistribuicao, new ConfigurarControleDoDiscoDistribuicao(configurarControleDoDiscoDistribuicao));
            Registrar(configurarSensorDeTrabalho, new ConfigurarSensorDeTrabalho(configurarSensorDeTrabalho));
            Registrar(configurarProduto, new ConfigurarProduto(configurarProduto));
            Registrar(configuracaoDeInstalacao, new ConfiguracaoDeInstalacao(configuracaoDeInstalacao));

            // C# evaluates the arguments left to right, so every nested Registrar registers its
            // pop-up page before the Root constructor runs. The outer Registrar then registers
            // root with the finished page. The NavigationPage wrapper provides the stack that push
            // navigation uses.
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

        /// <summary>
        /// The constraint ties the page's presenter types to the view model's TIn and TOut, so a
        /// page paired with a model of different input or output types does not compile. Returning
        /// the page lets calls nest inline.
        /// </summary>
        T Registrar<TIn, TOut, T>(PresentationModelBase<TIn, TOut> modelo, T tela) where T : Presenter<TIn, TOut>
        {
            navegacao.Registrar(modelo, tela);
            return tela;
        }
    }
}
