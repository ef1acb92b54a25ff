/*
 * The product configuration screen. It edits the product name, calibration-test RPM and turns, and
 * section count, and shows the motor count. Five buttons push the tank, section,
 * electronics-address, dose error band and control-parameter screens. Each button's lambda stores
 * the button states AbrirAsync reports. The section picker offers a fixed list, and the chosen
 * number goes to QuantidadeDeSecoes on Gravar.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using BasicFertil.Core.Estados;
using BasicFertil.Core.ViewModel.Dados;
using BasicFertil.Core.ViewModel.Informacao;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.Configuracao
{
    public class ConfigurarProdutoViewModel : ModeloApresentacaoDeConfiguracao
    {
        public ConfigurarProdutoViewModel(NavigationController navigationController, ConfiguracaoDoControlador configuracao,
            ConfigurarTanqueProdutoViewModel configurarTanqueProduto, ConfigurarSecaoViewModel configurarSecao,
            EnderecoDaEletronicaProdutoViewModel enderecoDaEletronicaProduto, FaixaDeErroDaDoseViewModel faixaDeErroDaDose,
            ConfiguracaoDeControleViewModel configuracaoDeControle)
            : base(navigationController, configuracao)
        {
            // All five commands follow the same pattern: push with Void.Value and route the
            // reported states to that button's own Pressionado property.
            BtnConfigurarTanque = new Command(async () =>
                await AbrirAsync(configurarTanqueProduto, Void.Value, NavigationAction.Push, e => TanquePressionado = e));
            BtnConfigurarSecao = new Command(async () =>
                await AbrirAsync(configurarSecao, Void.Value, NavigationAction.Push, e => SecaoPressionado = e));
            BtnConfigurarEnderecoDaEletronica = new Command(async () =>
                await AbrirAsync(enderecoDaEletronicaProduto, Void.Value, NavigationAction.Push, e => EnderecoDaEletronicaPressionado = e));
            BtnConfigurarFaixaDeErroDaDose = new Command(async () =>
                await AbrirAsync(faixaDeErroDaDose, Void.Value, NavigationAction.Push, e => FaixaDeErroDaDosePressionado = e));
            BtnConfigurarParametrosDoControlador = new Command(async () =>
                await AbrirAsync(configuracaoDeControle, Void.Value, NavigationAction.Push, e => ParametrosDoControladorPressionado = e));
        }

        public string NomeDoProduto { get; set; }
        public double NumRpmNoTesteDeCalibracao { get; set; }
        public double NumVoltasNoTesteDeCalibracao { get; set; }
        /// <summary>
        /// Enumerable.Range(1, 12) yields the twelve values 1 through 12, built once per view model
        /// instance.
        /// </summary>
        public IList<int> ListaQuantidadeDeSecoes { get; } = Enumerable.Range(1, 12).ToList();
        public int QuantidadeDeSecoesSelecionadas { get; set; }
        /// <summary>
        /// Copied in for display only. Gravar does not write it back, so the count passed to App's
        /// constructor stays in the configuration.
        /// </summary>
        public int QuantidadeDeMotores { get; set; }

        public EstadosDoBotao TanquePressionado { get; set; }
        public EstadosDoBotao SecaoPressionado { get; set; }
        public EstadosDoBotao EnderecoDaEletronicaPressionado { get; set; }
        public EstadosDoBotao FaixaDeErroDaDosePressionado { get; set; }
        public EstadosDoBotao ParametrosDoControladorPressionado { get; set; }

        public ICommand BtnConfigurarTanque { get; }
        public ICommand BtnConfigurarSecao { get; }
        public ICommand BtnConfigurarEnderecoDaEletronica { get; }
        public ICommand BtnConfigurarFaixaDeErroDaDose { get; }
        public ICommand BtnConfigurarParametrosDoControlador { get; }

        /// <summary>
        /// QuantidadeDeSecoes is read as an int and used directly as the selected picker value.
        /// </summary>
        protected override void AoIniciar(Void input)
        {
            NomeDoProduto = configuracao.NomeDoProduto;
            NumRpmNoTesteDeCalibracao = configuracao.RpmNoTesteDeCalibracao;
            NumVoltasNoTesteDeCalibracao = configuracao.VoltasNoTesteDeCalibracao;
            QuantidadeDeSecoesSelecionadas = configuracao.QuantidadeDeSecoes;
            QuantidadeDeMotores = configuracao.QuantidadeDeMotores;
        }

        /// <summary>
        /// Writes four of the five values AoIniciar reads; QuantidadeDeMotores is the one left out.
        /// </summary>
        protected override void Gravar()
        {
            configuracao.NomeDoProduto = NomeDoProduto;
            configuracao.RpmNoTesteDeCalibracao = NumRpmNoTesteDeCalibracao;
            configuracao.VoltasNoTesteDeCalibracao = NumVoltasNoTesteDeCalibracao;
            configuracao.QuantidadeDeSecoes = QuantidadeDeSecoesSelecionadas;
        }
    }
}
