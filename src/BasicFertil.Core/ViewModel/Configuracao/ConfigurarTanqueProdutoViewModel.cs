/*
 * Edits tank capacity and the product alarm level. AoIniciar copies both from the shared
 * configuration, and Gravar writes them back.
 */
using BasicFertil.Core.ViewModel.Dados;
using Verion.Presentation.View.UseCase;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.Configuracao
{
    public class ConfigurarTanqueProdutoViewModel : ModeloApresentacaoDeConfiguracao
    {
        public ConfigurarTanqueProdutoViewModel(NavigationController navigationController, ConfiguracaoDoControlador configuracao)
            : base(navigationController, configuracao)
        {
        }

        public double NumCapacidadeDoTanque { get; set; }
        public double NumProdutoNivelDeAlarme { get; set; }

        protected override void AoIniciar(Void input)
        {
            NumCapacidadeDoTanque = configuracao.CapacidadeDoTanque;
            NumProdutoNivelDeAlarme = configuracao.NivelDeAlarme;
        }

        /// <summary>
        /// NumProdutoNivelDeAlarme maps to the configuration's NivelDeAlarme, a different name from
        /// the property.
        /// </summary>
        protected override void Gravar()
        {
            configuracao.CapacidadeDoTanque = NumCapacidadeDoTanque;
            configuracao.NivelDeAlarme = NumProdutoNivelDeAlarme;
        }
    }
}
