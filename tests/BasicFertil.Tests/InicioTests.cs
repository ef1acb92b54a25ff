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
            using var dispositivo = new Dispositivo();

            var tela = dispositivo.Executar("show");

            Assert.StartsWith("== Root ==", tela);
            Assert.Contains("Diurno", tela);
            Assert.Contains("→ ModeloApresentacao.BtnPopUpConfiguracaoSistema", tela);
        }
    }
}
