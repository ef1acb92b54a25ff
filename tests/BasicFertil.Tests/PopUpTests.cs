/*
 * Opens each Root node's popup and checks where its buttons lead: to a page over Root, to a second
 * popup, or to a warning before a test page. Abrir prepares a device whose configuration shows the
 * wanted node and taps it. Linha picks a button's line from the rendered screen, so a test can
 * check whether that button is highlighted in #F6A500. The tests check which popups are open
 * through d.Popups and which page is current through d.PaginaAtual. The node's pressed state on
 * the view model is checked as well.
 */
using System.Linq;
using System.Windows.Input;
using BasicFertil.Core.Estados;
using BasicFertil.Core.ViewModel;
using BasicFertil.View;
using BasicFertil.View.PopUp;
using BasicFertil.View.Teste;
using Host;
using Verion.Presentation.View.UseCase;
using Xunit;
using static BasicFertil.Tests.Telas;

namespace BasicFertil.Tests
{
    public class PopUpTests
    {
        // Taps Root's node in a configuration that shows it (the controller node shows with one motor and no sections).
        static Dispositivo Abrir(string no, out RootViewModel root)
        {
            // BtnControlador and BtnCorte need a single motor, while Motor 2 and BtnProduto need
            // two.
            var d = new Dispositivo(no == "BtnControlador" || no == "BtnCorte" ? 1 : 2);
            root = ModeloDoRoot(d);
            if (no != "BtnControlador")
            {
                // Three sections and disk control make the BtnCorte and BtnDisco nodes appear.
                // Bombear lets the device take in this change before the first tap.
                var configuracao = root.ControladorDoFertilViewModel.Configuracao;
                configuracao.QuantidadeDeSecoes = 3;
                configuracao.ControleDoDiscoAtivo = true;
                d.Bombear();
            }

            // The tank node of the operation screen can only be tapped after switching to that
            // screen.
            if (no == "BtnTanqueOperacao")
                d.Executar("tap Operação");
            if (no != null)
                d.Executar("tap " + no);
            return d;
        }

        /// <summary>
        /// Node lines read "[n] label → binding". Last picks the line of the topmost popup when the
        /// label repeats. It throws if no line matches.
        /// </summary>
        static string Linha(string tela, string texto) => tela.Split('\n').Last(l => l.Contains("] " + texto + " →"));

        /// <summary>
        /// Each row gives the node that opens the popup, the popup button to tap, and the type name
        /// of the page it should open.
        /// </summary>
        [Theory]
        [InlineData("BtnPopUpConfiguracaoSistema", "Configuração", "ConfiguracaoDeInstalacao")]
        [InlineData("BtnPopUpConfiguracaoSistema", "Sensor de trabalho", "ConfigurarSensorDeTrabalho")]
        [InlineData("BtnPopUpConfiguracaoSistema", "Velocidade de trabalho", "ConfigurarVelocidadeDeTrabalho")]
        [InlineData("BtnPopUpConfiguracaoSistema", "Informação do sistema", "InformacaoDoSistema")]
        [InlineData("BtnPopUpGps", "Informação do GPS", "InformacaoDoGps")]
        [InlineData("Motor 2", "Avaliar calibração", "AvaliarCalibracaoProduto")]
        [InlineData("BtnProduto", "Avaliar calibração", "AvaliarCalibracaoProduto")]
        [InlineData("BtnProduto", "Configurar tanque", "ConfigurarTanqueProduto")]
        [InlineData("BtnDisco", "Configurar", "ConfigurarControleDoDiscoDistribuicao")]
        [InlineData("BtnTanqueOperacao", "Encher tanque", "EncherTanque")]
        public void BotaoDePaginaFechaOPopUpEAbreAPaginaSobreORoot(string no, string botao, string pagina)
        {
            using var d = Abrir(no, out _);

            d.Executar("tap " + botao);

            Assert.Equal(pagina, d.PaginaAtual.GetType().Name);
            // Opening the page closes every popup.
            Assert.Empty(d.Popups);
            ((ICommand)((dynamic)d.PaginaAtual).ModeloApresentacao.BtnVoltar).Execute(null);
            // BtnVoltar is run straight on the page's view model. Bombear then lets the navigation
            // finish before Root is checked.
            d.Bombear();
            Assert.IsType<Root>(d.PaginaAtual);
            // When the popup is reopened, the button used before is no longer highlighted.
            Assert.DoesNotContain("#F6A500", Linha(d.Executar("tap " + no), botao));
        }

        /// <summary>
        /// The title shows which product or motor the popup belongs to, such as P1 or M2.
        /// </summary>
        [Theory]
        [InlineData("BtnProduto", "Faixa de erro", "FaixaDeErroDaDose", "P1 - ")]
        [InlineData("BtnProduto", "Inércia do corte de seção", "InerciaDoCorteDeSecao", "P1 - ")]
        [InlineData("Motor 2", "Controle", "ConfiguracaoDeControle", "M2 - ")]
        [InlineData("BtnControlador", "Pulsos", "ConfiguracaoDePulsos", "M1 - ")]
        public void ConfiguracaoAvancadaAbreSobreOPopUpEDelaUmaPaginaFechaOsDois(string no, string botao, string pagina, string titulo)
        {
            using var d = Abrir(no, out var root);

            var tela = d.Executar("tap Configuração avançada");

            // The advanced popup is stacked on the node's popup, so two are open.
            Assert.Equal(2, d.Popups.Count);
            Assert.Contains(titulo, tela);
            Assert.Contains("#F6A500", Linha(tela, "Configuração avançada"));
            d.Executar("tap " + botao);
            Assert.Equal(pagina, d.PaginaAtual.GetType().Name);
            Assert.Empty(d.Popups);
            // After the page opens, the node's button is back to normal. The property checked is
            // chosen by node: Motor 2 uses Motor2, BtnProduto uses Produto1, and any other node
            // uses Controlador.
            Assert.Equal(EstadosDoBotao.EstadoNormal, no == "Motor 2" ? root.ConfiguracaoEstadoBtnMotor2
                : no == "BtnProduto" ? root.ConfiguracaoEstadoBtnProduto1 : root.ConfiguracaoEstadoBtnControlador);
        }

        [Fact]
        public void VoltarEFundoFechamSoOPopUpDoTopoSemErro()
        {
            using var d = Abrir("Motor 2", out var root);
            Assert.Contains("#F6A500", Linha(d.Executar("show"), "Motor 2"));
            d.Executar("tap Configuração avançada");
            // A Root node under an open popup cannot be tapped, and the screen reports that it is
            // covered.
            Assert.Contains("coberto pelo popup", d.Executar("tap Motor 2"));

            // Back closes only the advanced popup. The motor popup stays open, so Motor 2 is still
            // pressed.
            var tela = d.Executar("back");
            Assert.IsType<MotorRootPopUp>(Assert.Single(d.Popups));
            Assert.DoesNotContain("#F6A500", Linha(tela, "Configuração avançada"));
            Assert.Equal(EstadosDoBotao.Pressionado, root.ConfiguracaoEstadoBtnMotor2);
            // The screens are joined so the "erro:" check covers the background tap and the screen
            // after it.
            tela += d.Executar("tap (fundo do popup)") + d.Executar("show");

            Assert.Empty(d.Popups);
            Assert.Equal(EstadosDoBotao.EstadoNormal, root.ConfiguracaoEstadoBtnMotor2);
            Assert.DoesNotContain("erro:", tela);
        }

        [Theory]
        [InlineData("Motor 2", "ConfiguracaoDeEndereco", "Motor 2")]
        [InlineData("BtnCorte", "ConfiguracaoDeEndereco", "Seção 1")]
        [InlineData("BtnDisco", "ConfiguracaoEnderecoDisco", "Disco 1")]
        public void EnderecoAbreOEditorDoComponente(string no, string pagina, string componente)
        {
            using var d = Abrir(no, out _);
            // For Motor 2 the Endereço button sits in the advanced popup. The BtnCorte and
            // BtnDisco popups show it directly.
            if (no == "Motor 2")
                d.Executar("tap Configuração avançada");

            d.Executar("tap Endereço");

            Assert.Equal(pagina, d.PaginaAtual.GetType().Name);
            // The editor is opened for the component tied to the node, for example Seção 1 for the
            // cut node.
            Assert.Equal(componente, (string)((dynamic)d.PaginaAtual).ModeloApresentacao.Componente);
            Assert.Empty(d.Popups);
        }

        [Theory]
        [InlineData("Motor 2", "Teste de calibração", "Calibrar", "TesteDeCalibracao")]
        [InlineData("Motor 2", "Teste de RPM máximo", "Testar", "TesteDeRpmMaximo")]
        [InlineData("BtnControlador", "Teste de peso", "Testar", "TesteDePesoSecao")]
        public void TesteAbreDepoisDoAvisoConfirmado(string no, string botao, string confirmar, string pagina)
        {
            using var d = Abrir(no, out _);

            var tela = d.Executar("tap " + botao);
            // The warning opens over the node's popup, and the button that called it stays
            // highlighted until it is answered.
            Assert.Equal(2, d.Popups.Count);
            Assert.Contains("#F6A500", Linha(tela, botao));
            d.Executar("tap " + confirmar);

            Assert.Equal(pagina, d.PaginaAtual.GetType().Name);
            Assert.Empty(d.Popups);
        }

        [Theory]
        [InlineData("tap Testar", true)]
        [InlineData("tap Voltar", false)]
        public void AvisoDeTesteRespondeTrueSoNaConfirmacao(string gesto, bool resposta)
        {
            using var d = Abrir("Motor 2", out var root);
            // The Motor 2 popup also offers the weight test. Its warning is kept so it can be run
            // a second time below.
            d.Executar("tap Teste de peso");
            var aviso = (AvisoTesteDePesoPopUp)d.Popups.Last();

            var tela = d.Executar(gesto);

            if (resposta)
            {
                Assert.IsType<TesteDePesoSecao>(d.PaginaAtual);
                Assert.Empty(d.Popups);
            }
            else
            {
                Assert.IsType<MotorRootPopUp>(Assert.Single(d.Popups));
                Assert.DoesNotContain("#F6A500", Linha(tela, "Teste de peso"));
            }

            // The same warning is run directly as a popup through the navigation controller.
            // Bombear shows it, and the same gesture answers it, so its result is true only for
            // Testar.
            var execucao = root.NavigationController.RunAsync(aviso, Verion.Void.Value, NavigationAction.Popup);
            d.Bombear();
            d.Executar(gesto);
            Assert.Equal(resposta, execucao.Result);
        }
    }
}
