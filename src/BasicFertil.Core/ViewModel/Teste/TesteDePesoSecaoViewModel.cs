/*
 * Runs a section weight test. When a positive desired weight is entered, Testar spins a test motor
 * at the calibration-test rpm. On each timer step it turns revolutions times the stored
 * calibration into delivered weight, shown as a percentage of the desired weight. Processando
 * disables the command and presses the button for the run, and the motor's stop callback undoes
 * both.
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
    // Testar gira o motor no rpm do teste de calibração até o produto entregue (voltas × valor da calibração)
    // atingir o peso desejado.
    public class TesteDePesoSecaoViewModel : ModeloApresentacao<Void, Void>
    {
        readonly ConfiguracaoDoControlador configuracao;
        readonly MotorDeTeste motor = new MotorDeTeste();

        public TesteDePesoSecaoViewModel(NavigationController navigationController, ConfiguracaoDoControlador configuracao)
            : base(navigationController)
        {
            this.configuracao = configuracao;
            BtnImagemInformacao = new Command(Testar, () => IsTaskEncherTanqueNaoProcessando);
        }

        public double NumSecaoPesoDesejado { get; set; }
        public EstadosDoBotao TestePressionado { get; set; }
        public bool IsTaskEncherTanqueNaoProcessando { get; set; } = true;
        public double BarraDeProgressoValorAtual { get; set; }
        public ICommand BtnImagemInformacao { get; }

        protected override void AoIniciar(Void input) => BarraDeProgressoValorAtual = 0;

        void Testar()
        {
            // Read once per run. Zero or negative values start nothing, which also keeps the
            // division below away from zero.
            double desejado = NumSecaoPesoDesejado;
            if (desejado <= 0)
                return;
            BarraDeProgressoValorAtual = 0;
            Processando(true);
            motor.Ligar(configuracao.RpmNoTesteDeCalibracao, () =>
            {
                // For example, at 0.3 kg per revolution and 20 kg desired, 40 revolutions give 12
                // kg, which is 60; the result is capped at 100.
                BarraDeProgressoValorAtual = Math.Min(100, motor.Voltas * configuracao.ValorDaCalibracao / desejado * 100);
                // No stop command exists here: only reaching 100 or EmExecucao turning false ends
                // the run.
                return EmExecucao && BarraDeProgressoValorAtual < 100;
            }, () => Processando(false));
        }

        void Processando(bool processando)
        {
            // CanExecute reads this flag, so ChangeCanExecute must come after it is set.
            IsTaskEncherTanqueNaoProcessando = !processando;
            TestePressionado = processando ? EstadosDoBotao.Pressionado : EstadosDoBotao.EstadoNormal;
            ((Command)BtnImagemInformacao).ChangeCanExecute();
        }
    }
}
