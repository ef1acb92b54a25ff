/*
 * Edits the number of pulses from the motor sensor. AoIniciar copies the value in from the shared
 * configuration, and Gravar copies it back.
 */
using BasicFertil.Core.ViewModel.Dados;
using Verion.Presentation.View.UseCase;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.Configuracao
{
    public class ConfiguracaoDePulsosViewModel : ModeloApresentacaoDeConfiguracao
    {
        public ConfiguracaoDePulsosViewModel(NavigationController navigationController, ConfiguracaoDoControlador configuracao)
            : base(navigationController, configuracao)
        {
        }

        public double NumQuantidadePulsosDoSensorMotor { get; set; }

        /// <summary>
        /// The configuration value is a double here as well, so no conversion happens in either
        /// direction.
        /// </summary>
        protected override void AoIniciar(Void input) => NumQuantidadePulsosDoSensorMotor = configuracao.QuantidadePulsosDoSensorMotor;

        protected override void Gravar() => configuracao.QuantidadePulsosDoSensorMotor = NumQuantidadePulsosDoSensorMotor;
    }
}
