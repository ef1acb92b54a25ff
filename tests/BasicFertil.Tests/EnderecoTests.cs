/*
 * Checks the electronic address screens. Each test walks from Root to a product, motor or disc
 * address list, picks a module and an output on the address page, and reads the list rows back
 * from the screen text after Confirmar or Cancelar. Linha and Alvo parse that text. They rely on a
 * component's row being followed by three lines, and on tap targets being written as "[n] text".
 */
using System.Linq;
using System.Text.RegularExpressions;
using BasicFertil.View;
using BasicFertil.View.Informacao;
using Host;
using Xunit;
using static BasicFertil.Tests.Telas;

namespace BasicFertil.Tests
{
    public class EnderecoTests
    {
        // The row of a component in the address list: "module output cable-map".
        static string Linha(string tela, string componente)
        {
            // Lines "Motor 1", "1", "1", "M1-S1" give "1 1 M1-S1". A component not on the screen
            // gives index -1, so the first three lines are returned instead.
            var linhas = tela.Split('\n').Select(l => l.Trim()).ToList();
            int i = linhas.IndexOf(componente);
            return string.Join(" ", linhas.Skip(i + 1).Take(3));
        }

        // The tap target of a visible text after a heading, e.g. the module "5" after "Endereço do módulo".
        static string Alvo(string tela, string texto, string depoisDe = null)
        {
            // A heading missing from the screen gives -1, and Substring throws. No match gives an
            // empty group and so a bare "tap ". The lookahead keeps "5" from matching "50", and
            // the optional "● " lets a selected choice match: "[12] ● 5" gives "tap 12".
            int inicio = depoisDe == null ? 0 : tela.IndexOf(depoisDe);
            return "tap " + Regex.Match(tela.Substring(inicio), @"\[(\d+)\] (● )?" + Regex.Escape(texto) + @"(?=[ \n]|$)", RegexOptions.Multiline).Groups[1].Value;
        }

        static string Escolher(Dispositivo d, string tela, string modulo, string saida)
        {
            // The output is searched for in the screen returned after the module is chosen.
            tela = d.Executar(Alvo(tela, modulo, "Endereço do módulo"));
            return d.Executar(Alvo(tela, saida, "Endereço da saída"));
        }

        [Fact]
        public void EnderecoDeUmaSecaoConfirmadoApareceNaListaDoProdutoEDeixaOsOutros()
        {
            using var d = new Dispositivo();
            Configuracao(d).QuantidadeDeSecoes = 3;
            var tela = Executar(d, "tap BtnPopUpConfiguracaoSistema", "tap BtnConfiguracaoDeInstalacao", "tap BtnConfigurarProduto",
                "tap BtnConfigurarEnderecoDaEletronica");
            Assert.StartsWith("== EnderecoDaEletronicaProduto ==", tela);
            Assert.Equal("1 1 M1-S1", Linha(tela, "Motor 1"));
            Assert.Equal("2 2 M2-S2", Linha(tela, "Seção 2"));

            tela = d.Executar(Alvo(tela, "2 → ModeloApresentacao.BtnEnderecoCorte"));
            Assert.Contains("-- popup CorteEnderecoPopUp", tela);
            tela = d.Executar("tap BtnConfigurarEnderecoDisco");
            Assert.StartsWith("== ConfiguracaoDeEndereco ==", tela);
            Escolher(d, tela, "5", "9");
            tela = d.Executar("tap Confirmar");

            Assert.StartsWith("== EnderecoDaEletronicaProduto ==", tela);
            // Confirming on the address page also closes the popup it was opened from.
            Assert.Empty(d.Popups);
            Assert.Equal("5 9 M5-S9", Linha(tela, "Seção 2"));
            // Only Seção 2 moved; the other sections and the motor keep their addresses.
            Assert.Equal("2 1 M2-S1", Linha(tela, "Seção 1"));
            Assert.Equal("2 3 M2-S3", Linha(tela, "Seção 3"));
            Assert.Equal("1 1 M1-S1", Linha(tela, "Motor 1"));
        }

        [Fact]
        public void EnderecoDeUmMotorCanceladoFicaComoEra()
        {
            using var d = new Dispositivo();
            Configuracao(d).QuantidadeDeMotores = 2;
            var tela = Executar(d, "tap BtnPopUpConfiguracaoSistema", "tap BtnConfiguracaoDeInstalacao", "tap BtnConfigurarProduto",
                "tap BtnConfigurarEnderecoDaEletronica");
            tela = d.Executar(Alvo(tela, "2 → ModeloApresentacao.BtnConfiguracaoAvancadaMotor"));
            Assert.Contains("M2 - Configuração avançada", tela);
            tela = d.Executar("tap BtnEndereco");
            Assert.StartsWith("== ConfiguracaoDeEndereco ==", tela);
            Escolher(d, tela, "3", "4");
            tela = d.Executar("tap Cancelar");

            Assert.StartsWith("== EnderecoDaEletronicaProduto ==", tela);
            // Cancelar leaves motor 2 at module 1, output 2.
            Assert.Equal("1 2 M1-S2", Linha(tela, "Motor 2"));
        }

        [Fact]
        public void EnderecoDoDiscoConfirmadoApareceNaListaDoDisco()
        {
            using var d = new Dispositivo();
            // Disc control is enabled in the configuration before the disc pages are opened.
            Configuracao(d).ControleDoDiscoAtivo = true;
            var tela = Executar(d, "tap BtnPopUpConfiguracaoSistema", "tap BtnConfiguracaoDeInstalacao", "tap BtnConfigurarDisco",
                "tap BtnConfigurarEnderecoEletronicaDisco");
            Assert.StartsWith("== EnderecoDaEletronicaDisco ==", tela);
            Assert.Equal("3 1 M3-S1", Linha(tela, "Disco 1"));

            tela = Executar(d, "tap BtnSensorEnderecoDisco", "tap BtnConfigurarEnderecoDisco");
            Assert.StartsWith("== ConfiguracaoEnderecoDisco ==", tela);
            Escolher(d, tela, "6", "7");
            tela = d.Executar("tap Confirmar");

            Assert.Equal("6 7 M6-S7", Linha(tela, "Disco 1"));
        }

        [Fact]
        public void TesteDeEnderecoDaVelocidadeLigaASimulacao()
        {
            using var d = new Dispositivo();
            var controlador = ModeloDoRoot(d).ControladorDoFertilViewModel;
            var tela = Executar(d, "tap BtnPopUpConfiguracaoSistema", "tap BtnConfiguracaoDeInstalacao", "tap BtnConfigurarProduto",
                "tap BtnConfigurarEnderecoDaEletronica");
            Assert.Contains("Testar Endereço Eletrônico", tela);
            // The weight test button starts disabled; tapping the K/h target puts the root
            // controller into simulation.
            Assert.Contains("Peso em KG → ModeloApresentacao.BtnDisparar (desabilitado)", tela);

            d.Executar("tap K/h");

            Assert.True(controlador.Simulando);
        }
    }
}
