/*
 * Runs the calibration, weight and maximum-RPM test pages and the oil-flow estimate on a device.
 * EsperarAte polls the screen while the device's time advances, until a pattern shows. Most tests
 * then check both the screen text and the values stored in the configuration.
 */
using System.Linq;
using System.Text.RegularExpressions;
using BasicFertil.View;
using BasicFertil.View.Teste;
using Host;
using Xunit;
using static BasicFertil.Tests.Telas;

namespace BasicFertil.Tests
{
    public class TesteTests
    {
        // Waits (up to 10 s of the device's time) until the screen matches the pattern.
        static string EsperarAte(Dispositivo d, string padrao)
        {
            var tela = d.Executar("show");
            // After 100 waits it returns the last screen even if there was no match. The caller's
            // assertion then reports the failure.
            for (int i = 0; i < 100 && !Regex.IsMatch(tela, padrao); i++)
            {
                d.Esperar(100);
                tela = d.Executar("show");
            }

            return tela;
        }

        [Fact]
        public void TesteDePesoGiraAteOPesoDesejado()
        {
            using var d = new Dispositivo();
            // With the default single motor, the node's label is just "Motor".
            d.Executar("tap Motor");
            d.Executar("tap Teste de peso");
            d.Executar("tap Testar");
            d.Executar("type Peso desejado (kg) 0,5");
            d.Executar("tap Confirmar");

            var tela = d.Executar("tap Testar");
            // While the test runs, its button is red (#E20613). It turns #323232 when the test
            // ends.
            Assert.Contains("Testar → ModeloApresentacao.BtnImagemInformacao {#E20613}", tela);
            // A progress value from 1% to 99% shows the test was caught midway.
            Assert.Matches(@"\n  [1-9]\d?%", EsperarAte(d, @"\n  [1-9]\d?%"));

            tela = EsperarAte(d, "100%");
            Assert.Contains("100%", tela);
            Assert.Contains("Testar → ModeloApresentacao.BtnImagemInformacao {#323232}", tela);
            Assert.StartsWith("== Root ==", d.Executar("tap Voltar"));
        }

        [Fact]
        public void TesteDeCalibracaoGuardaOPesoColetadoPorVolta()
        {
            using var d = new Dispositivo();
            var configuracao = Configuracao(d);
            configuracao.QuantidadeDeMotores = 2;
            // Two turns at 600 rpm keep the test short.
            configuracao.VoltasNoTesteDeCalibracao = 2;
            configuracao.RpmNoTesteDeCalibracao = 600;
            d.Executar("tap Motor 1");
            d.Executar("tap Teste de calibração");
            Assert.Contains("== TesteDeCalibracao ==", d.Executar("tap Calibrar"));

            d.Executar("tap Calibrar");
            // The button turning grey means the turns are done.
            EsperarAte(d, Regex.Escape("Calibrar → ModeloApresentacao.BtnCalibrar {#323232}"));
            d.Executar("type Peso total coletado (kg) 1,5");
            var tela = d.Executar("tap Confirmar");
            Assert.Contains("100%", tela);
            // 1,5 kg over 2 turns gives 0,750 kg per turn. After Confirmar it is stored as 0,75.
            Assert.Contains("\n  0,750\n", tela);

            Assert.StartsWith("== Root ==", d.Executar("tap Confirmar"));
            Assert.Equal(0.75, configuracao.ValorDaCalibracao, 6);
        }

        [Fact]
        public void PararInterrompeACalibracaoQueUsaAsVoltasFeitas()
        {
            using var d = new Dispositivo();
            var configuracao = Configuracao(d);
            d.Executar("tap Teste de calibração");
            d.Executar("tap Calibrar");
            d.Executar("tap Calibrar");
            d.Esperar(1500);

            var tela = d.Executar("tap Parar");
            Assert.Contains("Calibrar → ModeloApresentacao.BtnCalibrar {#323232}", tela);
            var modelo = ((TesteDeCalibracao)d.PaginaAtual).ModeloApresentacao;
            double voltas = modelo.VoltasDoTeste;
            // Stopping after 1,5 s leaves only part of the turns done. The count stays the same
            // while time goes on.
            Assert.InRange(voltas, 0.1, 1.5);
            d.Esperar(600);
            Assert.Equal(voltas, modelo.VoltasDoTeste);

            d.Executar("type Peso total coletado (kg) 0,2");
            tela = d.Executar("tap Confirmar");
            // The weight is divided by the turns actually done and shown with three decimals.
            Assert.Contains("\n  " + (0.2 / voltas).ToString("N3") + "\n", tela);

            d.Executar("tap Cancelar");
            // Cancelar keeps the calibration at 0,5.
            Assert.Equal(0.5, configuracao.ValorDaCalibracao);
        }

        [Fact]
        public void TesteDeRpmMaximoMedeEGuardaOMaximo()
        {
            using var d = new Dispositivo();
            var configuracao = Configuracao(d);
            d.Executar("tap Teste de RPM máximo");
            Assert.Contains("== TesteDeRpmMaximo ==", d.Executar("tap Testar"));

            d.Executar("tap Testar");
            d.Esperar(2500);
            var modelo = ((TesteDeRpmMaximo)d.PaginaAtual).ModeloApresentacao;
            // After 2,5 s the running reading is between 290 and 305 rpm.
            Assert.InRange(modelo.ValorDoTeste, 290, 305);
            d.Executar("tap Parar");
            // Parar clears the running reading and stores the measured maximum in the
            // configuration.
            Assert.Equal(0, modelo.ValorDoTeste);
            Assert.Equal(modelo.ValorDeRpmMaximo, configuracao.RpmMaximo);

            configuracao.AberturaMaximaDaValvula = 50;
            d.Executar("tap Testar");
            d.Esperar(2500);
            d.Executar("tap Parar");
            // Halving the valve opening roughly halves the maximum, to 145–153 rpm.
            Assert.InRange(configuracao.RpmMaximo, 145, 153);

            var tela = d.Executar("tap Estimar vazão de óleo");
            Assert.Contains("== EstimarVazaoOleo ==", tela);
            Assert.Contains("\n  " + configuracao.RpmMaximo.ToString("N0") + "\n", tela);
            Assert.StartsWith("== TesteDeRpmMaximo ==", d.Executar("tap Voltar"));
            Assert.StartsWith("== Root ==", d.Executar("tap Voltar"));
        }

        [Fact]
        public void VazaoDeOleoEhRpmVezesCilindradaSobreMil()
        {
            using var d = new Dispositivo();
            d.Executar("tap Teste de RPM máximo");
            d.Executar("tap Testar");

            var tela = d.Executar("tap Estimar vazão de óleo");
            // With the default 100 selected and 286 rpm, the flow is 286 × 100 / 1000 = 28,6.
            // Choosing 200 gives 57,2 and choosing 50 gives 14,3.
            Assert.Contains("● 100", tela);
            Assert.Contains("\n  286\n", tela);
            Assert.Contains("\n  28,6\n", tela);
            Assert.Contains("\n  57,2\n", d.Executar("tap " + Alvo(d, "200")));
            Assert.Contains("\n  14,3\n", d.Executar("tap " + Alvo(d, "50")));
        }

        [Fact]
        public void AvisosDaVazaoDeOleoAbremEFecham()
        {
            using var d = new Dispositivo();
            d.Executar("tap Teste de RPM máximo");
            d.Executar("tap Testar");
            d.Executar("tap Estimar vazão de óleo");

            Assert.Contains("-- popup AvisoVazaoDeOleoValorRpmPopUp", d.Executar("tap BtnImagemInformacaoValorRpm"));
            Assert.DoesNotContain("-- popup", d.Executar("back"));
            Assert.Contains("-- popup AvisoVazaoDeOleoCilindradaPopUp", d.Executar("tap BtnImagemInformacaoCilindrada"));
            Assert.DoesNotContain("-- popup", d.Executar("tap fundo do popup"));
            Assert.Contains("-- popup AvisoVazaoDeOleoVazaoPopUp", d.Executar("tap BtnImagemInformacaoVazao"));
            var tela = d.Executar("back");
            Assert.DoesNotContain("-- popup", tela);
            // After back, the oil-flow page is shown again with its last information button.
            Assert.Contains("BtnImagemInformacaoVazao\n", tela);
        }

        // The number of the visible row whose text is exactly the item.
        static string Alvo(Dispositivo d, string item) =>
            d.Ler().Alvos.First(a => a.Texto.TrimStart('●', ' ') == item).Numero.ToString();
    }
}
