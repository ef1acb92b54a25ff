/*
 * Edits the delay before the spreading disk is switched off, and opens the disk
 * electronics-address screen. The delay goes through the same copy-in on AoIniciar and copy-back
 * on Gravar as the other configuration screens.
 */
using System.Windows.Input;
using BasicFertil.Core.Estados;
using BasicFertil.Core.ViewModel.Dados;
using BasicFertil.Core.ViewModel.Informacao;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.Configuracao
{
    public class ConfigurarControleDoDiscoDistribuicaoViewModel : ModeloApresentacaoDeConfiguracao
    {
        public ConfigurarControleDoDiscoDistribuicaoViewModel(NavigationController navigationController, ConfiguracaoDoControlador configuracao,
            EnderecoDaEletronicaDiscoViewModel enderecoDaEletronicaDisco)
            : base(navigationController, configuracao)
        {
            // Pushes the address screen with no input, and the lambda records each button state
            // AbrirAsync reports in EnderecoEletronicaPressionado.
            BtnConfigurarEnderecoEletronicaDisco = new Command(async () =>
                await AbrirAsync(enderecoDaEletronicaDisco, Void.Value, NavigationAction.Push, e => EnderecoEletronicaPressionado = e));
        }

        public double NumConfigurarControleDisco { get; set; }
        public EstadosDoBotao EnderecoEletronicaPressionado { get; set; }

        public ICommand BtnConfigurarEnderecoEletronicaDisco { get; }

        /// <summary>
        /// NumConfigurarControleDisco holds TempoDeAtrasoParaDesligarDisco; the property name does
        /// not match the member it edits.
        /// </summary>
        protected override void AoIniciar(Void input) => NumConfigurarControleDisco = configuracao.TempoDeAtrasoParaDesligarDisco;

        protected override void Gravar() => configuracao.TempoDeAtrasoParaDesligarDisco = NumConfigurarControleDisco;
    }
}
