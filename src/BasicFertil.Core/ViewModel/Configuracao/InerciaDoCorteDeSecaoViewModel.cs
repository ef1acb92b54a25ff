/*
 * Edits the section-cut inertia: the opening and closing times in ms, each 300 by default.
 * AoIniciar copies both from the configuration, and Gravar, run by the inherited Confirmar, writes
 * both back, so Voltar discards any edits.
 */
using BasicFertil.Core.ViewModel.Dados;
using Verion.Presentation.View.UseCase;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.Configuracao
{
    public class InerciaDoCorteDeSecaoViewModel : ModeloApresentacaoDeConfiguracao
    {
        public InerciaDoCorteDeSecaoViewModel(NavigationController navigationController, ConfiguracaoDoControlador configuracao)
            : base(navigationController, configuracao)
        {
        }

        public double NumTempoAberturaDaSecao { get; set; }
        public double NumTempoFechamentoDaSecao { get; set; }

        protected override void AoIniciar(Void input)
        {
            NumTempoAberturaDaSecao = configuracao.TempoAberturaDaSecao;
            NumTempoFechamentoDaSecao = configuracao.TempoFechamentoDaSecao;
        }

        protected override void Gravar()
        {
            configuracao.TempoAberturaDaSecao = NumTempoAberturaDaSecao;
            configuracao.TempoFechamentoDaSecao = NumTempoFechamentoDaSecao;
        }
    }
}
