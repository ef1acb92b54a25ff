/*
 * Edits the controller's control-loop settings: three constants, increment, dead band, minimum RPM
 * and valve openings. AoIniciar copies the nine values from the shared configuration into editable
 * properties. Gravar writes the same nine back, field for field. Until Gravar runs, edits stay on
 * this screen's copies.
 */
using BasicFertil.Core.ViewModel.Dados;
using Verion.Presentation.View.UseCase;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.Configuracao
{
    public class ConfiguracaoDeControleViewModel : ModeloApresentacaoDeConfiguracao
    {
        public ConfiguracaoDeControleViewModel(NavigationController navigationController, ConfiguracaoDoControlador configuracao)
            : base(navigationController, configuracao)
        {
        }

        /// <summary>
        /// Each Num property mirrors the configuration member with the same name minus the Num
        /// prefix.
        /// </summary>
        public double NumConstanteProporcional { get; set; }
        public double NumConstanteIntegrativoInvertido { get; set; }
        public double NumConstanteDerivativo { get; set; }
        public double NumMaximoIncremento { get; set; }
        public double NumParaNaoAtuarNoControle { get; set; }
        public double NumRpmMinimo { get; set; }
        public double NumAberturaDaValvulaNaPartida { get; set; }
        public double NumAberturaMaximaDaValvula { get; set; }
        public double NumAberturaMinimaDaValvula { get; set; }

        /// <summary>
        /// Reloads from the configuration, so values edited but not saved are replaced by the
        /// stored ones.
        /// </summary>
        protected override void AoIniciar(Void input)
        {
            NumConstanteProporcional = configuracao.ConstanteProporcional;
            NumConstanteIntegrativoInvertido = configuracao.ConstanteIntegrativoInvertido;
            NumConstanteDerivativo = configuracao.ConstanteDerivativo;
            NumMaximoIncremento = configuracao.MaximoIncremento;
            NumParaNaoAtuarNoControle = configuracao.ParaNaoAtuarNoControle;
            NumRpmMinimo = configuracao.RpmMinimo;
            NumAberturaDaValvulaNaPartida = configuracao.AberturaDaValvulaNaPartida;
            NumAberturaMaximaDaValvula = configuracao.AberturaMaximaDaValvula;
            NumAberturaMinimaDaValvula = configuracao.AberturaMinimaDaValvula;
        }

        /// <summary>
        /// The assignments mirror AoIniciar one to one; a new property must be added in both places
        /// to round-trip.
        /// </summary>
        protected override void Gravar()
        {
            configuracao.ConstanteProporcional = NumConstanteProporcional;
            configuracao.ConstanteIntegrativoInvertido = NumConstanteIntegrativoInvertido;
            configuracao.ConstanteDerivativo = NumConstanteDerivativo;
            configuracao.MaximoIncremento = NumMaximoIncremento;
            configuracao.ParaNaoAtuarNoControle = NumParaNaoAtuarNoControle;
            configuracao.RpmMinimo = NumRpmMinimo;
            configuracao.AberturaDaValvulaNaPartida = NumAberturaDaValvulaNaPartida;
            configuracao.AberturaMaximaDaValvula = NumAberturaMaximaDaValvula;
            configuracao.AberturaMinimaDaValvula = NumAberturaMinimaDaValvula;
        }
    }
}
