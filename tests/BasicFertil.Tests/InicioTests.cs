/*
 * Checks how the app starts: the Root screen, the cards it shows for two motors, and back leaving
 * a page without saving. The assembly attribute turns off parallel runs of every test class in
 * this assembly.
 */
using Host;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BasicFertil.Tests
{
    public class InicioTests
    {
        [Fact]
        public void AppIniciaNaTelaDeConfiguracaoDoRoot()
        {
            // The device is created with no motor count for this test.
            using var dispositivo = new Dispositivo();

            var tela = dispositivo.Executar("show");

            Assert.StartsWith("== Root ==", tela);
            Assert.Contains("Diurno", tela);
            Assert.Contains("→ ModeloApresentacao.BtnPopUpConfiguracaoSistema", tela);
        }

        // O controlador informa dois motores: o Root já abre com o cartão deles.
        [Fact]
        public void ComDoisMotoresORootAbreComOCartaoDeDoisMotores()
        {
            using var dispositivo = new Dispositivo(2);

            var tela = dispositivo.Executar("show");

            // With two motors, Root shows a Motor 2 card and a Produto card.
            Assert.Contains("Motor 2 → ModeloApresentacao.BtnMotores", tela);
            Assert.Contains("Produto → ModeloApresentacao.BtnProduto", tela);
        }
    
        [Fact]
        public void BackNoEditorENaPaginaVoltaSemGravar()
        {
            using var dispositivo = new Dispositivo();
            dispositivo.Executar("tap BtnTanqueDoProduto");
            dispositivo.Executar("type \"Capacidade do tanque (kg)\" 900");

            // The first back only closes the field editor. It drops the typed 900, and the field
            // still holds 800.
            Assert.Contains("[entrada Capacidade do tanque (kg): 800]", dispositivo.Executar("back"));
            // The second back leaves the page for Root without saving anything.
            var tela = dispositivo.Executar("back");

            Assert.StartsWith("== Root ==", tela);
            // After the page is left, the tank node's line carries no colour marker.
            Assert.DoesNotContain("BtnTanqueDoProduto {", tela);
            // Reopening the page still shows 800, which proves nothing was saved.
            Assert.Contains("[entrada Capacidade do tanque (kg): 800]", dispositivo.Executar("tap BtnTanqueDoProduto"));
        }
    }
}
