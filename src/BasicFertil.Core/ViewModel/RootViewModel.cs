/*
 * The home page model. Three screen buttons set TelaRoot, node buttons open the root popups, and
 * the other buttons either push pages or run the motor flows directly. Every popup and page opens
 * through the base AbrirAsync, together with a setter for the state property of the button that
 * was pressed. The model also mirrors the controller's TankCurrent, builds the user session from
 * the controller configuration, and holds the navigation map's zoom and follow mode.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Threading.Tasks;
using System.Windows.Input;
using BasicFertil.Core.Estados;
using BasicFertil.Core.ViewModel.Configuracao;
using BasicFertil.Core.ViewModel.PopUp;
using Verion.Presentation.View.Components.XamarinForms;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel
{
    // A página inicial: a barra esquerda troca suas três telas; cada nó abre seu popup, pressionado com o popup aberto.
    public class RootViewModel : ModeloApresentacao<Void, Void>
    {
        public RootViewModel(NavigationController navigationController, ControladorDoFertilViewModel controladorDoFertil,
            SistemaPopUpViewModel sistemaPopUp, GpsPopUpViewModel gpsPopUp, MotorRootPopUpViewModel motorRootPopUp,
            ControladorRootPopUpViewModel controladorRootPopUp, RootProdutoPopUpViewModel rootProdutoPopUp,
            RootCortePopUpViewModel rootCortePopUp, RootDiscoPopUpViewModel rootDiscoPopUp,
            TanqueRootOperacaoPopUpViewModel tanqueRootOperacaoPopUp, DoseTeoricaViewModel doseTeorica,
            ConfigurarTanqueProdutoViewModel configurarTanqueProduto) : base(navigationController)
        {
            ControladorDoFertilViewModel = controladorDoFertil;
            SessaoUsuario = new SessaoUsuario(controladorDoFertil.Configuracao);
            // The initial copy is needed because the handler below runs only once the controller
            // raises PropertyChanged, and that handler copies TankCurrent on any property change,
            // not only on changes to that property.
            TankCurrent = controladorDoFertil.TankCurrent;
            ((INotifyPropertyChanged)controladorDoFertil).PropertyChanged += (s, e) => TankCurrent = controladorDoFertil.TankCurrent;

            // ConfiguracaoVisivel and OperacaoVisivel are derived from TelaRoot, so choosing
            // Navegacao makes both of them false.
            BtnTelaConfiguracao = new Command(() => TelaRoot = EnumTelaRoot.Configuracao);
            BtnTelaOperacao = new Command(() => TelaRoot = EnumTelaRoot.Operacao);
            BtnTelaNavegacao = new Command(() => TelaRoot = EnumTelaRoot.Navegacao);
            BtnSair = new Command(() => Application.Current.Quit());

            // Each node command is built by PopUp below, with the setter for that node's own
            // button state.
            BtnPopUpConfiguracaoSistema = PopUp(sistemaPopUp, e => ConfiguracaoEstadoBtnSistema = e);
            BtnPopUpGps = PopUp(gpsPopUp, e => ConfiguracaoEstadoBtnGps = e);
            // Motors take "1" or "2" from the node parameter; the value is copied to
            // motorRootPopUp.Produto, and "2" switches the state setter to
            // ConfiguracaoEstadoBtnMotor2.
            BtnMotores = PopUp(motorRootPopUp, e => ConfiguracaoEstadoBtnMotor1 = e, e => ConfiguracaoEstadoBtnMotor2 = e,
                produto => motorRootPopUp.Produto = produto);
            // This node has no second state setter, so the parameter still sets Produto but the
            // state always goes to the first setter.
            BtnControlador = PopUp(controladorRootPopUp, e => ConfiguracaoEstadoBtnControlador = e, null,
                produto => controladorRootPopUp.Produto = produto);
            BtnProduto = PopUp(rootProdutoPopUp, e => ConfiguracaoEstadoBtnProduto1 = e, null, produto => rootProdutoPopUp.Produto = produto);
            BtnCorte = PopUp(rootCortePopUp, e => ConfiguracaoEstadoBtnCorte = e);
            BtnDisco = PopUp(rootDiscoPopUp, e => ConfiguracaoEstadoBtnDisco = e);
            BtnTanqueOperacao = PopUp(tanqueRootOperacaoPopUp, e => OperacaoEstadoBtnTanque = e);

            // Pushed directly with no button state setter, unlike the tank button below.
            BtnDoseTeorica = new Command(async () => await AbrirAsync(doseTeorica, Void.Value, NavigationAction.Push));
            BtnTanqueDoProduto = new Command(async () =>
                await AbrirAsync(configurarTanqueProduto, Void.Value, NavigationAction.Push, e => ConfiguracaoEstadoBtnTanqueProduto = e));

            // These buttons run the motor popup's public flows without showing that popup. Because
            // those entry points pass no setter, Pressionando keeps the button pressed until the
            // flow finishes.
            BtnTesteCalibracao = Pressionando(e => ConfiguracaoEstadoBtnTesteCalibracao = e, motorRootPopUp.TesteDeCalibracaoAsync);
            BtnTesteRpmMaximo = Pressionando(e => ConfiguracaoEstadoBtnTesteRpmMaximo = e, motorRootPopUp.TesteDeRpmMaximoAsync);
            BtnAvaliarCalibracao = Pressionando(e => ConfiguracaoEstadoBtnAvaliarCalibracao = e, motorRootPopUp.AvaliarCalibracaoAsync);

            // The parameter is a signed step parsed with the invariant culture, so "0.5" and
            // "-0.5" parse the same on any device locale. The result is floored at 1: zoom 1.2
            // with step "-0.5" gives 1, not 0.7. A non-numeric parameter makes double.Parse throw.
            IGuideZoom = new Command<string>(passo => GuideZoom = Math.Max(1, GuideZoom + double.Parse(passo, CultureInfo.InvariantCulture)));
            // FollowVehicle becomes Free, and any other ViewMode value, Free included, becomes
            // FollowVehicle.
            IGuideModoNavegacao = new Command(() =>
                GuideModoNavegacao = GuideModoNavegacao == ViewMode.FollowVehicle ? ViewMode.Free : ViewMode.FollowVehicle);
        }

        public ControladorDoFertilViewModel ControladorDoFertilViewModel { get; }

        public EnumTelaRoot TelaRoot { get; private set; }

        public bool ConfiguracaoVisivel => TelaRoot == EnumTelaRoot.Configuracao;

        public bool OperacaoVisivel => TelaRoot == EnumTelaRoot.Operacao;

        public ICommand BtnTelaConfiguracao { get; }
        public ICommand BtnTelaOperacao { get; }
        public ICommand BtnTelaNavegacao { get; }
        public ICommand BtnSair { get; }

        public EstadosDoBotao ConfiguracaoEstadoBtnSistema { get; set; }
        public EstadosDoBotao ConfiguracaoEstadoBtnGps { get; set; }
        public EstadosDoBotao ConfiguracaoEstadoBtnMotor1 { get; set; }
        public EstadosDoBotao ConfiguracaoEstadoBtnMotor2 { get; set; }
        public EstadosDoBotao ConfiguracaoEstadoBtnControlador { get; set; }
        public EstadosDoBotao ConfiguracaoEstadoBtnProduto1 { get; set; }
        public EstadosDoBotao ConfiguracaoEstadoBtnCorte { get; set; }
        public EstadosDoBotao ConfiguracaoEstadoBtnDisco { get; set; }
        public EstadosDoBotao ConfiguracaoEstadoBtnTanqueProduto { get; set; }
        public EstadosDoBotao ConfiguracaoEstadoBtnTesteCalibracao { get; set; }
        public EstadosDoBotao ConfiguracaoEstadoBtnTesteRpmMaximo { get; set; }
        public EstadosDoBotao ConfiguracaoEstadoBtnAvaliarCalibracao { get; set; }
        public EstadosDoBotao OperacaoEstadoBtnTanque { get; set; }

        public ICommand BtnPopUpConfiguracaoSistema { get; }
        public ICommand BtnPopUpGps { get; }
        public ICommand BtnMotores { get; }
        public ICommand BtnControlador { get; }
        public ICommand BtnProduto { get; }
        public ICommand BtnCorte { get; }
        public ICommand BtnDisco { get; }
        public ICommand BtnTanqueOperacao { get; }
        public ICommand BtnDoseTeorica { get; }
        public ICommand BtnTanqueDoProduto { get; }
        public ICommand BtnTesteCalibracao { get; }
        public ICommand BtnTesteRpmMaximo { get; }
        public ICommand BtnAvaliarCalibracao { get; }

        /// <summary>
        /// Set only in the constructor and in the controller's PropertyChanged handler.
        /// </summary>
        public float TankCurrent { get; private set; }

        // O mapa de navegação: o mapa planejado, a perspectiva, se segue o trator e o seu zoom.
        public SessaoUsuario SessaoUsuario { get; }
        public bool GuiderPerspectiva { get; }
        public ViewMode GuideModoNavegacao { get; private set; }
        /// <summary>
        /// Starts at 1, the same floor that IGuideZoom enforces.
        /// </summary>
        public double GuideZoom { get; private set; } = 1;
        public ICommand IGuideZoom { get; }
        public ICommand IGuideModoNavegacao { get; }

        // O parâmetro do nó ("1" ou "2") indica o produto ou motor; o segundo motor tem seu próprio estado de botão.
        ICommand PopUp(ModeloApresentacaoPopUp popUp, Action<EstadosDoBotao> estado, Action<EstadosDoBotao> estadoDoSegundo = null,
            Action<string> produto = null)
        {
            // Each call returns a separate command that captures its own setters. A parameter that
            // is not a string reaches both uses as null.
            return new Command(async parametro =>
            {
                // Runs before the popup opens so that its buttons read the chosen product. With no
                // parameter, the popup's Produto becomes null rather than keeping "1".
                produto?.Invoke(parametro as string);
                // Opened directly rather than through AbrirPopUpAsync, so this popup has no origem
                // and is the last one AbrirPaginaAsync concludes.
                await AbrirAsync(popUp, Void.Value, NavigationAction.Popup,
                    estadoDoSegundo != null && parametro as string == "2" ? estadoDoSegundo : estado);
            });
        }

        /// <summary>
        /// Wraps a flow that manages no button state of its own. The state is set to Pressionado
        /// before the await and to EstadoNormal in finally, so it resets even when the flow throws.
        /// </summary>
        static ICommand Pressionando(Action<EstadosDoBotao> estado, Func<Task> acao)
        {
            return new Command(async () =>
            {
                estado(EstadosDoBotao.Pressionado);
                try
                {
                    await acao();
                }
                finally
                {
                    estado(EstadosDoBotao.EstadoNormal);
                }
            });
        }
    }
}
