/*
 * Drives the app's configuration screens inside a Dispositivo. Commands such as "tap", "type",
 * "show", "wait" and "back" go through Executar, and each returns the text of the resulting
 * screen. The tests check that text along with the values stored in Configuracao and ModeloDoRoot.
 * The usual pattern is to open a screen from Root, edit, leave with Confirmar or Cancelar, then
 * reopen the screen to see the value kept or discarded. Each test builds and disposes its own
 * Dispositivo.
 */
using System.Linq;
using System.Windows.Input;
using BasicFertil.Core.Enums;
using BasicFertil.Core.ViewModel;
using BasicFertil.Core.ViewModel.Dados;
using BasicFertil.View;
using Host;
using Xamarin.Forms;
using Xunit;
using static BasicFertil.Tests.Telas;

namespace BasicFertil.Tests
{
    public class ConfiguracaoTests
    {
        /// <summary>
        /// Indexes all CheckBoxes under the current page in tree order, so the tests depend on the
        /// page's layout order; an index past the last box throws.
        /// </summary>
        static CheckBox Caixa(Dispositivo d, int indice) => Leitura.Descendentes(d.PaginaAtual).OfType<CheckBox>().ElementAt(indice);

        // Opens a screen from Root: "Root.X" runs Root's command X (a node of product/motor "1"), anything else is tapped.
        static string Abrir(Dispositivo d, string caminho)
        {
            // For "Root.BtnMotores", the BtnMotores ICommand of Root's view model is read by
            // reflection and run with "1", and "show" then renders where it led. Any other step is
            // tapped. A name that is not a RootViewModel property throws, since GetProperty gives
            // null. The screen of the last step is returned.
            string tela = null;
            foreach (var passo in caminho.Split(';'))
            {
                if (passo.StartsWith("Root."))
                    ((ICommand)typeof(RootViewModel).GetProperty(passo.Substring(5)).GetValue(ModeloDoRoot(d))).Execute("1");
                tela = d.Executar(passo.StartsWith("Root.") ? "show" : "tap " + passo);
            }
            return tela;
        }

        const string Instalacao = "BtnPopUpConfiguracaoSistema;BtnConfiguracaoDeInstalacao";
        /// <summary>
        /// Produto is one page below Instalacao, so leaving it takes a Confirmar there and another
        /// on the installation page.
        /// </summary>
        const string Produto = Instalacao + ";BtnConfigurarProduto";

        [Fact]
        public void InstalacaoGuardaLicencaEAtividadesEMudaOTipoDoControlador()
        {
            using var d = new Dispositivo();
            Abrir(d, Instalacao);
            Caixa(d, 0).IsChecked = true;
            Caixa(d, 1).IsChecked = true;
            Caixa(d, 3).IsChecked = true;
            // Checking the boxes must already enable the disc button before anything is confirmed.
            Assert.DoesNotContain("BtnConfigurarDisco (desabilitado)", d.Executar("show"));

            d.Executar("tap Confirmar");
            Assert.True(Configuracao(d).SimularVelocidadeNoStart);
            Assert.Equal(TipoControlador.TaxaVariada | TipoControlador.Discado, ModeloDoRoot(d).ControladorDoFertilViewModel.TipoControlador);
            Abrir(d, Instalacao);
            Assert.True(Caixa(d, 0).IsChecked && Caixa(d, 3).IsChecked);
        }

        [Fact]
        public void CancelarDescartaOQueFoiEditado()
        {
            using var d = new Dispositivo();
            Abrir(d, Instalacao);
            Caixa(d, 0).IsChecked = true;
            d.Executar("tap Cancelar");
            // Cancelar leaves the stored flag untouched, and reopening rebuilds the page from the
            // configuration, so the edit is gone there too.
            Assert.False(Configuracao(d).ControleTaxaVariada);
            Abrir(d, Instalacao);
            Assert.False(Caixa(d, 0).IsChecked);
        }

        [Fact]
        public void ProdutoGuardaAQuantidadeDeSecoes()
        {
            using var d = new Dispositivo();
            Abrir(d, Produto);
            Assert.Contains("● 4", d.Executar("tap 6"));
            // After both Confirmar the count of 4 is stored, and the controller type also carries
            // TemCorte.
            Executar(d, "tap Confirmar", "tap Confirmar");
            Assert.Equal(4, Configuracao(d).QuantidadeDeSecoes);
            Assert.True(Configuracao(d).TipoControlador.HasFlag(TipoControlador.TemCorte));
            Assert.Contains("● 4", Abrir(d, Produto));
        }

        [Fact]
        public void EditorDeNumeroConfirmaOuMantemOValor()
        {
            using var d = new Dispositivo();
            Abrir(d, Produto);
            // Typing into a labelled field opens the EntryEditarDados editor; the comma is the
            // decimal separator, so "45,5" ends up as 45.5.
            var editor = d.Executar("type \"RPM no teste de calibração\" 45,5");
            Assert.Contains("== EntryEditarDados ==", editor);
            Assert.Contains("RPM no teste de calibração", editor);
            Assert.Contains("[entrada RPM no teste de calibração: 45,5]", d.Executar("tap Confirmar"));
            // Both the editor's Cancelar and a confirmed non-numeric "abc" leave the shown value
            // at 45,5; the product page's Confirmar below writes it to the configuration.
            Assert.Contains("[entrada RPM no teste de calibração: 45,5]", Executar(d, "type \"RPM no teste de calibração\" 99", "tap Cancelar"));
            Assert.Contains("[entrada RPM no teste de calibração: 45,5]", Executar(d, "type \"RPM no teste de calibração\" abc", "tap Confirmar"));
            d.Executar("tap Confirmar");
            Assert.Equal(45.5, Configuracao(d).RpmNoTesteDeCalibracao);
            Assert.Contains("[entrada RPM no teste de calibração: 45,5]", Abrir(d, Produto));
        }

        [Fact]
        public void EditorDeTextoConfirmaOuMantemOValor()
        {
            using var d = new Dispositivo();
            Abrir(d, Produto);
            Assert.Contains("[entrada entryValorTexto: Milho]", d.Executar("type \"Nome do produto\" Milho"));
            // Cancelar returns to the product page with the earlier name "Produto 1".
            Assert.Contains("[entrada Nome do produto: Produto 1]", d.Executar("tap Cancelar"));
            Assert.Contains("[entrada Nome do produto: Milho]", Executar(d, "type \"Nome do produto\" Milho", "tap Confirmar"));
            d.Executar("tap Confirmar");
            Assert.Equal("Milho", Configuracao(d).NomeDoProduto);
        }

        // Each page of plain values: a value typed in its editor is stored by Confirmar and shown on reopening.
        [Theory]
        [InlineData(Produto + ";BtnConfigurarTanque", "Capacidade do tanque (kg)", "1200", nameof(ConfiguracaoDoControlador.CapacidadeDoTanque))]
        [InlineData(Produto + ";BtnConfigurarFaixaDeErroDaDose", "Para não mostrar na tela (%)", "7", nameof(ConfiguracaoDoControlador.ParaNaoMostrarNaTela))]
        [InlineData(Produto + ";BtnConfigurarParametrosDoControlador", "Constante proporcional", "1,5", nameof(ConfiguracaoDoControlador.ConstanteProporcional))]
        [InlineData("Root.BtnMotores;BtnConfiguracaoAvancada;BtnPulsos", "Pulsos do sensor do motor", "90",
            nameof(ConfiguracaoDoControlador.QuantidadePulsosDoSensorMotor))]
        [InlineData("Root.BtnDisco;BtnControleDiscoDistribuicao", "Atraso para desligar (s)", "3,5",
            nameof(ConfiguracaoDoControlador.TempoDeAtrasoParaDesligarDisco))]
        public void PaginaDeValoresGuardaOValor(string caminho, string campo, string valor, string propriedade)
        {
            // Each row gives a path from Root, a field label, the typed text and the
            // ConfiguracaoDoControlador property it must reach. The expected value is that text
            // read by double.Parse in the current culture, with the comma decimals the screen
            // shows.
            using var d = new Dispositivo();
            Abrir(d, caminho);
            Executar(d, $"type \"{campo}\" {valor}", "tap Confirmar", "tap Confirmar");
            Assert.Equal(double.Parse(valor), typeof(ConfiguracaoDoControlador).GetProperty(propriedade).GetValue(Configuracao(d)));
            // Abrir's paths start at Root, and paths of different depth leave the device on
            // different pages, so Cancelar is tapped until Root is current again.
            while (!(d.PaginaAtual is Root))
                d.Executar("tap Cancelar");
            Assert.Contains($"[entrada {campo}: {valor}]", Abrir(d, caminho));
        }

        // Com dois motores, o nó do produto leva à inércia do corte de seção.
        [Fact]
        public void InerciaDoCorteDeSecaoGuardaNoConfirmarEDescartaNoCancelar()
        {
            using var d = new Dispositivo(2);
            const string inercia = "Produto;Configuração avançada;Inércia do corte de seção";
            Abrir(d, inercia);
            Executar(d, "type \"Tempo de abertura da seção (ms)\" 450", "tap Confirmar", "tap Confirmar");
            Assert.Contains("[entrada Tempo de abertura da seção (ms): 450]", Abrir(d, inercia));

            // This time the editor's Confirmar is followed by the page's Cancelar, so 999 is
            // dropped and the stored 450 stays.
            Executar(d, "type \"Tempo de abertura da seção (ms)\" 999", "tap Confirmar", "tap Cancelar");
            Assert.Equal(450, Configuracao(d).TempoAberturaDaSecao);
            Assert.Contains("[entrada Tempo de abertura da seção (ms): 450]", Abrir(d, inercia));
        }

        [Fact]
        public void SecaoRecebeTamanhoEDistanciaDosEditores()
        {
            using var d = new Dispositivo();
            Abrir(d, Produto + ";BtnConfigurarSecao;BtnTamanhoDasSecoes");
            // This page has one Entry with no label (shown later as "[entrada : 2]"), so its Text
            // is set directly instead of through "type".
            Leitura.Descendentes(d.PaginaAtual).OfType<Entry>().Single().Text = "18";
            Assert.Contains("[3] 18 → ModeloApresentacao.BtnTamanhoDasSecoes", d.Executar("tap Confirmar"));
            Assert.Contains("[entrada : 2]", d.Executar("tap BtnDistanciaEntreGpsAplicacao"));
            Leitura.Descendentes(d.PaginaAtual).OfType<Entry>().Single().Text = "3,5";
            // Cancelar keeps the button at its earlier 2 rather than 3,5; the final Confirmar
            // stores 18 and 2.
            Assert.Contains("[4] 2 → ModeloApresentacao.BtnDistanciaEntreGpsAplicacao", d.Executar("tap Cancelar"));

            d.Executar("tap Confirmar");
            Assert.Equal((18d, 2d), (Configuracao(d).TamanhoDasSecoes, Configuracao(d).DistanciaEntreGpsAplicacao));
        }

        [Fact]
        public void EncherTanqueAbreComAQuantidadeEConfirmarAGuarda()
        {
            using var d = new Dispositivo();
            // The amount is set in the configuration before any screen opens, and the fill editor
            // must show it.
            Configuracao(d).QuantidadeNoTanque = 200;
            var tela = Executar(d, "tap btnTelaOperacao", "tap BtnTanqueOperacao", "tap BtnEncherTanque");
            Assert.Contains("[entrada Quantidade no tanque (kg): 200]", tela);
            tela = Executar(d, "type \"Quantidade no tanque (kg)\" 300", "tap Confirmar", "tap Confirmar");
            Assert.Contains("Tanque: 300,0 / 800", tela);
        }

        [Fact]
        public void EncherTanqueCompletaAteACapacidade()
        {
            using var d = new Dispositivo();
            Configuracao(d).QuantidadeNoTanque = 200;
            Configuracao(d).CapacidadeDoTanque = 640;
            var tela = Abrir(d, "Root.BtnTanqueOperacao;BtnEncherTanque;BtnCompletarTanque");
            Assert.Contains("Completar → ModeloApresentacao.BtnCompletarTanque (desabilitado)", tela);

            // Once the wait has run, the screen reads 100%, the entry holds the capacity 640 and
            // the button is enabled again. The configuration and the root model's float
            // TankCurrent both equal 640.
            tela = d.Executar("wait 2000");
            Assert.Contains("100%", tela);
            Assert.Contains("[entrada Quantidade no tanque (kg): 640]", tela);
            Assert.DoesNotContain("(desabilitado)", tela);
            Assert.Equal((640d, 640f), (Configuracao(d).QuantidadeNoTanque, ModeloDoRoot(d).TankCurrent));
        }

        [Fact]
        public void SensorDeTrabalhoInverteALeituraInformaETesta()
        {
            using var d = new Dispositivo();
            Abrir(d, "BtnPopUpConfiguracaoSistema;BtnConfiguracaoSensorDeTrabalho");
            Caixa(d, 0).IsChecked = true;
            // The information image opens a popup, and "back" closes it before the next tap.
            Assert.Contains("-- popup AvisoDeSensorTrabalhoPopUp", d.Executar("tap BtnImagemInformacao"));
            d.Executar("back");
            Assert.Contains("Ligado → ModeloApresentacao.BtnSensorPower", d.Executar("tap BtnSensorPower"));
            Assert.StartsWith("== EnderecoDaEletronicaSensorDeTrabalho ==", d.Executar("tap BtnConfigurarEnderecoEletronicaSensorTrabalho"));

            Executar(d, "tap Voltar", "tap Confirmar");
            Assert.True(Configuracao(d).InverterLeituraDoSensor);
        }
    }
}
