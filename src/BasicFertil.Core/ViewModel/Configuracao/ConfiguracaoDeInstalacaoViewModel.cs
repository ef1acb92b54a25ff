/*
 * The installation screen. It edits four on/off settings of the shared configuration and opens the
 * product, work-sensor and disk-control screens. AoIniciar copies the four flags in and Gravar
 * copies them back. Each button pushes its child screen through AbrirAsync, and the lambda stores
 * the button states AbrirAsync reports in that button's Pressionado property.
 */
using System.Windows.Input;
using BasicFertil.Core.Estados;
using BasicFertil.Core.ViewModel.Dados;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.Configuracao
{
    public class ConfiguracaoDeInstalacaoViewModel : ModeloApresentacaoDeConfiguracao
    {
        public ConfiguracaoDeInstalacaoViewModel(NavigationController navigationController, ConfiguracaoDoControlador configuracao,
            ConfigurarProdutoViewModel configurarProduto, ConfigurarSensorDeTrabalhoViewModel configurarSensorDeTrabalho,
            ConfigurarControleDoDiscoDistribuicaoViewModel configurarControleDoDiscoDistribuicao)
            : base(navigationController, configuracao)
        {
            // The child view models are captured by these lambdas and are not kept as fields. Each
            // command passes Void.Value because the child screens take no input.
            BtnConfigurarProduto = new Command(async () =>
                await AbrirAsync(configurarProduto, Void.Value, NavigationAction.Push, e => ConfgProdPressionado = e));
            BtnConfigurarSensorDeTrabalho = new Command(async () =>
                await AbrirAsync(configurarSensorDeTrabalho, Void.Value, NavigationAction.Push, e => ConfiguracaoSensorTrabalhoPressionado = e));
            BtnConfigurarDisco = new Command(async () =>
                await AbrirAsync(configurarControleDoDiscoDistribuicao, Void.Value, NavigationAction.Push, e => ConfiguracaoControleDiscoPressionado = e));
        }

        public bool ControleTaxaVariada { get; set; }
        public bool SimularVelocidadeNoStart { get; set; }
        public bool ConfiguracaoSensorTrabalhoCheckBox { get; set; }
        public bool ConfiguracaoControleDiscoCheckBox { get; set; }
        /// <summary>
        /// Receives the states that the product button's AbrirAsync call reports while its screen
        /// is opened.
        /// </summary>
        public EstadosDoBotao ConfgProdPressionado { get; set; }
        public EstadosDoBotao ConfiguracaoSensorTrabalhoPressionado { get; set; }
        public EstadosDoBotao ConfiguracaoControleDiscoPressionado { get; set; }

        public ICommand BtnConfigurarProduto { get; }
        public ICommand BtnConfigurarSensorDeTrabalho { get; }
        public ICommand BtnConfigurarDisco { get; }

        /// <summary>
        /// The check-box properties map to differently named configuration members: sensor to
        /// SensorDeTrabalhoAtivo, disk to ControleDoDiscoAtivo.
        /// </summary>
        protected override void AoIniciar(Void input)
        {
            ControleTaxaVariada = configuracao.ControleTaxaVariada;
            SimularVelocidadeNoStart = configuracao.SimularVelocidadeNoStart;
            ConfiguracaoSensorTrabalhoCheckBox = configuracao.SensorDeTrabalhoAtivo;
            ConfiguracaoControleDiscoCheckBox = configuracao.ControleDoDiscoAtivo;
        }

        /// <summary>
        /// Writes the same four flags that AoIniciar reads, in the same pairing.
        /// </summary>
        protected override void Gravar()
        {
            configuracao.ControleTaxaVariada = ControleTaxaVariada;
            configuracao.SimularVelocidadeNoStart = SimularVelocidadeNoStart;
            configuracao.SensorDeTrabalhoAtivo = ConfiguracaoSensorTrabalhoCheckBox;
            configuracao.ControleDoDiscoAtivo = ConfiguracaoControleDiscoCheckBox;
        }
    }
}
