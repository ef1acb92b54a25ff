/*
 * Drives the app through a Dispositivo with text commands and checks both the text the device
 * renders and the view model read through ModeloDoRoot. Each test builds its own device, opens an
 * entry of a Root popup and follows it to a page or an information popup. The speed and GPS tests
 * first turn the simulation on, so the screens have moving values to check, and they turn it off
 * again at the end.
 */
using System.Globalization;
using BasicFertil.View;
using Host;
using Xunit;
using static BasicFertil.Tests.Telas;

namespace BasicFertil.Tests
{
    public class InformacaoTests
    {
        [Fact]
        public void VelocidadeDeTrabalhoConfirmadaDefineAVelocidadeSimulada()
        {
            using var d = new Dispositivo();
            var controlador = ModeloDoRoot(d).ControladorDoFertilViewModel;
            // With the simulation starting at full speed, the screen shows the confirmed working
            // speed after a short wait rather than a value still ramping up.
            controlador.Configuracao.SimularVelocidadeNoStart = true;
            d.Executar("tap BtnPopUpConfiguracaoSistema");
            d.Executar("tap Velocidade de trabalho");
            d.Executar("type Velocidade teórica (km/h) 5");
            d.Executar("tap Confirmar");
            // The first Confirmar only accepts the field. Cancelar then leaves the page without
            // saving, so the speed keeps its value of 8 and the typed 5 is dropped.
            Assert.StartsWith("== Root ==", d.Executar("tap Cancelar"));
            Assert.Equal(8, controlador.Configuracao.VelocidadeTeoricaDeTrabalho);

            d.Executar("tap BtnPopUpConfiguracaoSistema");
            d.Executar("tap Velocidade de trabalho");
            d.Executar("type Velocidade teórica (km/h) 12,5");
            d.Executar("tap Confirmar");
            // Two confirmations are needed: one for the field and one for the page. Reopening the
            // page shows that the 12,5 was stored.
            d.Executar("tap Confirmar");
            d.Executar("tap BtnPopUpConfiguracaoSistema");
            Assert.Contains("[entrada Velocidade teórica (km/h): 12,5]", d.Executar("tap Velocidade de trabalho"));
            d.Executar("tap Cancelar");

            // The power button's label is Desligado while the simulation is off, so tapping it
            // starts the simulation.
            d.Executar("tap Desligado");
            d.Esperar(500);
            // The speed is drawn with two decimals and a comma separator, so 12,5 shows as 12,50.
            Assert.Contains("\n  12,50\n  km/h", d.Executar("show"));
            d.Executar("tap Ligado");
        }

        [Fact]
        public void AvisoDaVelocidadeDeTrabalhoAbreEFecha()
        {
            using var d = new Dispositivo();
            d.Executar("tap BtnPopUpConfiguracaoSistema");
            d.Executar("tap Velocidade de trabalho");

            Assert.Contains("-- popup AvisoDeVelocidadeTrabalhoPopUp", d.Executar("tap BtnImagemInformacao"));
            Assert.DoesNotContain("-- popup", d.Executar("back"));
            Assert.Contains("-- popup AvisoDeVelocidadeTrabalhoPopUp", d.Executar("tap BtnImagemInformacao"));
            // Tapping the popup's background closes it just as back does, and it leaves the speed
            // page underneath open.
            var tela = d.Executar("tap fundo do popup");
            Assert.DoesNotContain("-- popup", tela);
            Assert.StartsWith("== ConfigurarVelocidadeDeTrabalho ==", tela);
        }

        [Fact]
        public void InformacaoDoSistemaMostraNumeroDeSerieEVersao()
        {
            using var d = new Dispositivo();
            var configuracao = ModeloDoRoot(d).ControladorDoFertilViewModel.Configuracao;
            d.Executar("tap BtnPopUpConfiguracaoSistema");

            var tela = d.Executar("tap Informação do sistema");
            Assert.Contains("== InformacaoDoSistema ==", tela);
            Assert.Contains("\n  " + configuracao.NumeroDeSerie + "\n", tela);
            // The last line of the screen is the App assembly's version with three parts.
            Assert.EndsWith("\n  " + typeof(App).Assembly.GetName().Version.ToString(3), tela);
            Assert.StartsWith("== Root ==", d.Executar("tap Voltar"));
        }

        [Fact]
        public void InformacaoDoGpsSegueASimulacao()
        {
            using var d = new Dispositivo();
            var gps = ModeloDoRoot(d).ControladorDoFertilViewModel.StatusSensorPosicao;
            // The simulation runs before the GPS page opens, so the position it shows keeps
            // changing.
            d.Executar("tap Desligado");
            d.Executar("tap BtnPopUpGps");
            var tela = d.Executar("tap Informação do GPS");
            Assert.Contains("== InformacaoDoGps ==", tela);
            // The page draws the longitude with six decimals in the current culture, and the
            // expected text is built the same way.
            string longitude = gps.Longitude.ToString("N6", CultureInfo.CurrentCulture);
            Assert.Contains("Longitude\n  " + longitude + "\n", tela);

            d.Esperar(1000);
            tela = d.Executar("show");
            // One second later the old longitude is gone, which shows that the page refreshes
            // while it stays open.
            Assert.DoesNotContain("Longitude\n  " + longitude + "\n", tela);
            Assert.Contains("Velocidade (km/h)\n  " + gps.Velocidade.ToString("N2", CultureInfo.CurrentCulture) + "\n", tela);
            // Checking for a positive speed makes sure the speed line just matched is not a
            // trivial zero.
            Assert.True(gps.Velocidade > 0);
            Assert.EndsWith("Hora\n  " + gps.DataHora.ToString("HH:mm:ss"), tela);

            Assert.StartsWith("== Root ==", d.Executar("tap Voltar"));
            d.Executar("tap Ligado");
        }
    }
}
