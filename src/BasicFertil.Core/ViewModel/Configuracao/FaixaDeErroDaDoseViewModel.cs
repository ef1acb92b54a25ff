/*
 * Edits the dose error range. AoIniciar copies the two percentages, ParaNaoMostrarNaTela (default
 * 5) and ParaNaoRegistrarNaTelemetria (default 10), into fields. The inherited Confirmar calls
 * Gravar to write both back before closing, while Voltar leaves them unchanged.
 */
using BasicFertil.Core.ViewModel.Dados;
using Verion.Presentation.View.UseCase;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.Configuracao
{
    public class FaixaDeErroDaDoseViewModel : ModeloApresentacaoDeConfiguracao
    {
        public FaixaDeErroDaDoseViewModel(NavigationController navigationController, ConfiguracaoDoControlador configuracao)
            : base(navigationController, configuracao)
        {
        }

        public double NumParaNaoMostrarNaTela { get; set; }
        public double NumParaNaoRegistrarNaTelemetria { get; set; }

        protected override void AoIniciar(Void input)
        {
            NumParaNaoMostrarNaTela = configuracao.ParaNaoMostrarNaTela;
            NumParaNaoRegistrarNaTelemetria = configuracao.ParaNaoRegistrarNaTelemetria;
        }

        protected override void Gravar()
        {
            configuracao.ParaNaoMostrarNaTela = NumParaNaoMostrarNaTela;
            configuracao.ParaNaoRegistrarNaTelemetria = NumParaNaoRegistrarNaTelemetria;
        }
    }
}
