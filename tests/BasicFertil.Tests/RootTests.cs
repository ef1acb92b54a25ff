/*
 * Covers Root's left bar, the cards that follow the configuration, the node popups, the power
 * button and the map zoom. It also drives ControladorDoFertilViewModel directly with Avancar to
 * check the simulation numbers without a device. The device tests change the configuration through
 * the view model and read the rendered screen. The direct tests step time in fixed increments.
 */
using System.Linq;
using System.Text.RegularExpressions;
using BasicFertil.Core.Estados;
using BasicFertil.Core.ViewModel;
using BasicFertil.Core.ViewModel.Dados;
using BasicFertil.View;
using BasicFertil.View.PopUp;
using Host;
using Xamarin.Forms;
using Xunit;
using static BasicFertil.Tests.Telas;

namespace BasicFertil.Tests
{
    public class RootTests
    {
        /// <summary>
        /// Reads the x of the first popup from its "-- popup Name (x=N" header. int.Parse throws if
        /// no popup is shown.
        /// </summary>
        static int PosicaoX(string tela) => int.Parse(Regex.Match(tela, @"-- popup \w+ \(x=(-?\d+)").Groups[1].Value);

        [Fact]
        public void BarraEsquerdaTrocaATelaEColoreOsBotoes()
        {
            using var d = new Dispositivo();

            var tela = d.Executar("tap btnTelaOperacao");
            // The selected screen's button is drawn in #789720 and the others in #323232.
            Assert.Contains("[2] Operação → ModeloApresentacao.BtnTelaOperacao {#789720}", tela);
            Assert.Contains("[1] Configuração → ModeloApresentacao.BtnTelaConfiguracao {#323232}", tela);
            Assert.Contains("(imagem icone_operacao_selecionado)", tela);
            Assert.Contains("ha/h", tela);
            var conversor = (IValueConverter)((Root)d.Aplicativo.MainPage.Navigation.NavigationStack[0]).Resources["ConverterCorBackGroundBarraEsquerda"];
            // The converter returns the green colour when the value equals the parameter, here
            // Operacao for both.
            Assert.Equal(Color.FromHex("#789720"), conversor.Convert(EnumTelaRoot.Operacao, typeof(Color), EnumTelaRoot.Operacao, null));

            tela = d.Executar("tap btnTelaNavegacao");
            Assert.Contains("[3] Navegação → ModeloApresentacao.BtnTelaNavegacao {#789720}", tela);
            Assert.Contains("Aproximar → ModeloApresentacao.IGuideZoom", tela);
        }

        [Fact]
        public void CartoesDoControladorSeguemAConfiguracao()
        {
            using var d = new Dispositivo();
            var configuracao = ModeloDoRoot(d).ControladorDoFertilViewModel.Configuracao;
            // With the default single motor, the card offers the calibration test.
            Assert.Contains("Teste de calibração → ModeloApresentacao.BtnTesteCalibracao", d.Executar("show"));

            configuracao.QuantidadeDeMotores = 2;
            var tela = d.Executar("show");
            Assert.Contains("Motor 2 → ModeloApresentacao.BtnMotores", tela);
            // With two motors, the Motor 2 card replaces the calibration-test button.
            Assert.DoesNotContain("BtnTesteCalibracao", tela);

            configuracao.QuantidadeDeMotores = 1;
            configuracao.QuantidadeDeSecoes = 2;
            configuracao.ControleDoDiscoAtivo = true;
            tela = d.Executar("show");
            // With one motor, sections and disk control on, the Corte and Disco cards appear.
            Assert.Contains("Corte → ModeloApresentacao.BtnCorte", tela);
            Assert.Contains("Disco → ModeloApresentacao.BtnDisco", tela);

            Assert.Contains("Dose 1", d.Executar("tap btnTelaOperacao"));
        }

        // Dose 350 a 8 km/h em 12 m: 56 kg/min; a 0,7 kg por volta, 80 rpm.
        [Fact]
        public void CartaoDoControladorSegueADoseEASimulacao()
        {
            using var d = new Dispositivo();
            var controlador = ModeloDoRoot(d).ControladorDoFertilViewModel;
            controlador.Configuracao.SimularVelocidadeNoStart = true;
            // 0,7 kg per revolution is the calibration the expected 80 rpm depends on.
            controlador.Configuracao.ValorDaCalibracao = 0.7;
            // The first Confirmar closes the field and the second closes the dose page.
            var tela = Executar(d, "tap BtnDoseTeorica", "type Taxa fixa 350", "tap Confirmar", "tap Confirmar");
            Assert.Contains("(imagem icone_dose_teorica)\n  350,00\n", tela);
            Assert.Contains("(imagem icone_precisao)\n  0,90\n", tela);

            // 100 steps of 0,2 s give 20 s of simulated time, so the applied dose has settled at
            // the target.
            for (int i = 0; i < 100; i++)
                controlador.Avancar(0.2);
            tela = d.Executar("show");
            Assert.Contains("(imagem icone_dose_real)\n  350,00\n", tela);
            Assert.Contains("(imagem icone_giros_motor)\n  80\n", tela);
        }

        [Fact]
        public void TanqueDoRootSegueACapacidade()
        {
            using var d = new Dispositivo();
            Executar(d, "tap BtnTanqueDoProduto", "type \"Capacidade do tanque (kg)\" 1000", "tap Confirmar", "tap Confirmar");
            // The tank starts at 800. The new capacity of 1000 is drawn with a dot as the
            // thousands separator.
            Assert.Contains("Tanque: 800,0 / 1.000", d.Executar("tap btnTelaOperacao"));
        }

        [Fact]
        public void NoAbreSeuPopUpAoLadoEFicaPressionadoEnquantoAberto()
        {
            using var d = new Dispositivo();
            var modelo = ModeloDoRoot(d);
            modelo.ControladorDoFertilViewModel.Configuracao.QuantidadeDeMotores = 2;

            int x1 = PosicaoX(d.Executar("tap Motor 1"));
            // The first popup is closed before the second node is tapped, so only one popup is
            // open at a time.
            d.Executar("back");
            int x2 = PosicaoX(d.Executar("tap Motor 2"));

            var popup = Assert.IsType<MotorRootPopUp>(d.Popups.Single());
            Assert.Equal("2", popup.ModeloApresentacao.Produto);
            // Motor 2's popup opens further right than Motor 1's, next to its own node.
            Assert.True(x2 > x1);
            Assert.Equal(EstadosDoBotao.Pressionado, modelo.ConfiguracaoEstadoBtnMotor2);
            Assert.Equal(EstadosDoBotao.EstadoNormal, modelo.ConfiguracaoEstadoBtnMotor1);

            d.Executar("back");
            Assert.Empty(d.Popups);
            Assert.Equal(EstadosDoBotao.EstadoNormal, modelo.ConfiguracaoEstadoBtnMotor2);
        }

        [Fact]
        public void TesteDeCalibracaoDoCartaoAbreOAvisoComOBotaoPressionado()
        {
            using var d = new Dispositivo();

            d.Executar("tap Teste de calibração");

            Assert.IsType<AvisoTesteCalibracaoPopUp>(d.Popups.Single());
            // The card button stays pressed only while its warning popup is open.
            Assert.Equal(EstadosDoBotao.Pressionado, ModeloDoRoot(d).ConfiguracaoEstadoBtnTesteCalibracao);
            d.Executar("back");
            Assert.Equal(EstadosDoBotao.EstadoNormal, ModeloDoRoot(d).ConfiguracaoEstadoBtnTesteCalibracao);
        }

        [Fact]
        public void BotaoPowerSimulaEUmSegundoToqueCongelaOsValores()
        {
            using var d = new Dispositivo();
            var controlador = ModeloDoRoot(d).ControladorDoFertilViewModel;
            controlador.Configuracao.SimularVelocidadeNoStart = true;
            d.Executar("tap btnTelaOperacao");

            d.Executar("tap Desligado");
            var tela = d.Executar("wait 1000");

            Assert.True(controlador.Simulando);
            // Since the simulation starts at full speed, the default speed of 8 shows after one
            // second.
            Assert.Contains("8,00", tela);
            Assert.True(controlador.Area > 0);
            // One second of simulation already adds area and takes product from the 800 in the
            // tank.
            Assert.True(controlador.TankCurrent < 800);

            // The second tap stops the simulation, and the label returns to Desligado.
            tela = d.Executar("tap Ligado");
            Assert.Contains("Desligado", tela);
            // The screen is the same after 600 ms, so the values no longer change.
            Assert.Equal(tela, d.Executar("wait 600"));
        }

        [Fact]
        public void SairEncerraOAplicativo()
        {
            using var d = new Dispositivo();

            d.Executar("tap btnSair");

            Assert.True(d.Encerrado);
        }

        [Fact]
        public void ZoomDoMapaNaoFicaAbaixoDeUmEFixarSegueOTrator()
        {
            using var d = new Dispositivo();
            d.Executar("tap btnTelaNavegacao");

            // Zooming out stops at 1x.
            Assert.Contains("Zoom: 1x", d.Executar("tap Afastar"));
            Assert.Contains("Zoom: 6x", d.Executar("tap Aproximar"));
            Assert.Contains("(FollowVehicle)", d.Executar("tap Fixar"));
        }

        // 20 s at 9 km/h over two 5 m sections: 0,05 ha, 9 ha/h; the flow has caught up with 200 kg/ha and the tank lost what was applied.
        [Fact]
        public void SimulacaoAplicaADoseNaLarguraETiraDoTanque()
        {
            // The controller is built without a device, so only Avancar moves time.
            var configuracao = new ConfiguracaoDoControlador
            {
                SimularVelocidadeNoStart = true,
                VelocidadeTeoricaDeTrabalho = 9,
                QuantidadeDeSecoes = 2,
                TamanhoDasSecoes = 5,
                DoseTeorica = 200
            };
            var controlador = new ControladorDoFertilViewModel(configuracao);

            for (int i = 0; i < 100; i++)
                controlador.Avancar(0.2);

            Assert.Equal(9, controlador.Velocidade);
            Assert.Equal(0.05, controlador.Area, 9);
            Assert.Equal(9, controlador.Produtividade, 9);
            Assert.Equal(200, controlador.DoseAplicada, 3);
            double gasto = 800 - configuracao.QuantidadeNoTanque;
            // Full application would use 200 × 0,05 = 10 kg. The lower bound of 9 kg leaves room
            // for the flow ramping up at the start.
            Assert.InRange(gasto, 0.9 * 200 * 0.05, 200 * 0.05);
            // TankCurrent mirrors the configuration's tank amount as a float.
            Assert.Equal((float)configuracao.QuantidadeNoTanque, controlador.TankCurrent);
            Assert.True(controlador.StatusSensorPosicao.Longitude > -50.1619);
        }

        [Fact]
        public void SemVelocidadeNaPartidaAceleraAteAVelocidadeDeTrabalho()
        {
            var controlador = new ControladorDoFertilViewModel(new ConfiguracaoDoControlador { VelocidadeTeoricaDeTrabalho = 8 });

            controlador.Avancar(1);
            // Without full speed at start, one second gives 2 km/h. Ten more seconds reach the
            // working speed of 8 and stop there.
            Assert.Equal(2, controlador.Velocidade);
            controlador.Avancar(10);
            Assert.Equal(8, controlador.Velocidade);
        }

        [Fact]
        public void TanqueVazioNaoAplica()
        {
            // 0,1 kg is less than the first steps would apply.
            var configuracao = new ConfiguracaoDoControlador { SimularVelocidadeNoStart = true, QuantidadeNoTanque = 0.1 };
            var controlador = new ControladorDoFertilViewModel(configuracao);

            for (int i = 0; i < 20; i++)
                controlador.Avancar(0.2);

            // The tank empties to exactly 0, not below it. Once it is empty no dose is applied,
            // yet the area keeps growing.
            Assert.Equal(0, configuracao.QuantidadeNoTanque);
            Assert.Equal(0, controlador.DoseAplicada);
            Assert.True(controlador.Area > 0);
        }
    }
}
