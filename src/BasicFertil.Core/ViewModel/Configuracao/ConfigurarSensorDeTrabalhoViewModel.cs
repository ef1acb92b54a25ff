/*
 * Configures the work sensor. It stores whether the sensor reading is inverted, toggles a sensor
 * test flag, pushes the electronics-address screen and shows an information pop-up. Only
 * InverterLeituraDoSensor goes through the copy-in on AoIniciar and copy-back on Gravar; the test
 * flag stays local to this screen.
 */
using System.Windows.Input;
using BasicFertil.Core.Estados;
using BasicFertil.Core.ViewModel.Dados;
using BasicFertil.Core.ViewModel.Informacao;
using BasicFertil.Core.ViewModel.PopUp;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.Configuracao
{
    public class ConfigurarSensorDeTrabalhoViewModel : ModeloApresentacaoDeConfiguracao
    {
        public ConfigurarSensorDeTrabalhoViewModel(NavigationController navigationController, ConfiguracaoDoControlador configuracao,
            EnderecoDaEletronicaSensorDeTrabalhoViewModel enderecoDaEletronicaSensorDeTrabalho,
            AvisoDeSensorTrabalhoPopUpViewModel avisoDeSensorTrabalhoPopUp)
            : base(navigationController, configuracao)
        {
            BtnConfigurarEnderecoEletronicaSensorTrabalho = new Command(async () =>
                await AbrirAsync(enderecoDaEletronicaSensorDeTrabalho, Void.Value, NavigationAction.Push, e => EnderecoEletronicaPressionado = e));
            // Uses NavigationAction.Popup instead of Push, so the information warning opens as a
            // pop-up over this screen.
            BtnImagemInformacao = new Command(async () =>
                await AbrirAsync(avisoDeSensorTrabalhoPopUp, Void.Value, NavigationAction.Popup, e => InformacaoPressionado = e));
            // Flips the local test flag on each press: false, then true, then false.
            BtnSensorPower = new Command(() => TesteDoSensorLigado = !TesteDoSensorLigado);
        }

        public EstadosDoBotao EnderecoEletronicaPressionado { get; set; }
        public EstadosDoBotao InformacaoPressionado { get; set; }
        public bool InverterLeituraDoSensor { get; set; }
        public bool TesteDoSensorLigado { get; set; }

        public ICommand BtnConfigurarEnderecoEletronicaSensorTrabalho { get; }
        public ICommand BtnImagemInformacao { get; }
        public ICommand BtnSensorPower { get; }

        /// <summary>
        /// TesteDoSensorLigado is forced to false on every start, so the test begins switched off
        /// whatever state it was last left in.
        /// </summary>
        protected override void AoIniciar(Void input)
        {
            InverterLeituraDoSensor = configuracao.InverterLeituraDoSensor;
            TesteDoSensorLigado = false;
        }

        /// <summary>
        /// Only the inversion setting is saved; the test flag is not written to the configuration.
        /// </summary>
        protected override void Gravar() => configuracao.InverterLeituraDoSensor = InverterLeituraDoSensor;
    }
}
