/*
 * Runs a calibration test. Calibrar starts a test motor whose timer updates VoltasDoTeste on each
 * step, and the progress bar and calibration value are derived from that. The weight the user
 * enters divided by those revolutions gives the calibration, and Confirmar stores it and ends the
 * presentation. Parar can stop the motor at any point, and the motor's stop callback always
 * returns the button to its normal state.
 */
using System;
using System.Windows.Input;
using BasicFertil.Core.Estados;
using BasicFertil.Core.ViewModel.Dados;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.Teste
{
    // Calibrar gira o motor no rpm de teste do produto pelas suas voltas de teste; o peso coletado sobre as voltas dadas
    // é o valor da calibração (kg por volta), que Confirmar grava na configuração do produto.
    public class TesteDeCalibracaoViewModel : ModeloApresentacao<Void, Void>
    {
        readonly ConfiguracaoDoControlador configuracao;
        readonly MotorDeTeste motor = new MotorDeTeste();

        public TesteDeCalibracaoViewModel(NavigationController navigationController, ConfiguracaoDoControlador configuracao)
            : base(navigationController)
        {
            this.configuracao = configuracao;
            BtnCalibrar = new Command(Calibrar);
            BtnParar = new Command(motor.Parar);
            BtnConfirmar = new Command(() =>
            {
                configuracao.ValorDaCalibracao = ValorDaCalibracao;
                Concluir(Void.Value);
            });
        }

        public double NumPesoTotalColetado { get; set; }
        public double VoltasDoTeste { get; set; }
        /// <summary>
        /// Percentage of the target revolutions done; for example, 15 of 50 revolutions gives 30.
        /// </summary>
        public double BarraDeProgressoValorAtual => VoltasDoTeste / configuracao.VoltasNoTesteDeCalibracao * 100;
        /// <summary>
        /// For example, 4.5 kg over 15 revolutions gives 0.3 kg per revolution. Before a test, or
        /// with no weight entered, the stored calibration is shown and Confirmar writes it back
        /// unchanged.
        /// </summary>
        public double ValorDaCalibracao => VoltasDoTeste > 0 && NumPesoTotalColetado > 0
            ? NumPesoTotalColetado / VoltasDoTeste
            : configuracao.ValorDaCalibracao;
        public EstadosDoBotao TestePressionado { get; set; }
        public ICommand BtnCalibrar { get; }
        public ICommand BtnParar { get; }
        public ICommand BtnConfirmar { get; }

        protected override void AoIniciar(Void input)
        {
            // Cleared on each start, so figures from an earlier visit are neither shown nor
            // confirmed.
            NumPesoTotalColetado = 0;
            VoltasDoTeste = 0;
        }

        void Calibrar()
        {
            // A tap during a run is ignored instead of restarting the count.
            if (motor.Girando)
                return;
            // The target is copied once, so the stop condition and the cap below use the same
            // number for the whole run.
            double voltas = configuracao.VoltasNoTesteDeCalibracao;
            VoltasDoTeste = 0;
            TestePressionado = EstadosDoBotao.Pressionado;
            motor.Ligar(configuracao.RpmNoTesteDeCalibracao, () =>
            {
                // Capped because the last timer step can pass the target by a fraction of a
                // revolution; the calibration then divides by exactly the target.
                VoltasDoTeste = Math.Min(motor.Voltas, voltas);
                // Returning false stops the motor, either once the target is reached or once
                // EmExecucao is false.
                return EmExecucao && VoltasDoTeste < voltas;
            }, () => TestePressionado = EstadosDoBotao.EstadoNormal);
        }
    }
}
