/*
 * Measures the motor's maximum rpm. Testar aims the motor at the rpm that the configured maximum
 * valve opening gives. On each timer step it shows the read rpm and keeps the highest reading. The
 * run ends only through Parar, the oil-flow button or EmExecucao turning false. The motor's stop
 * callback then clears the live reading and saves the peak to the configuration when one was read.
 */
using System;
using System.Windows.Input;
using BasicFertil.Core.Estados;
using BasicFertil.Core.ViewModel.Configuracao;
using BasicFertil.Core.ViewModel.Dados;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.Teste
{
    // Testar abre a válvula do motor até a abertura máxima e acompanha o rpm lido até Parar; a maior leitura
    // é o rpm máximo, guardado para a estimativa da vazão de óleo.
    public class TesteDeRpmMaximoViewModel : ModeloApresentacao<Void, Void>
    {
        readonly ConfiguracaoDoControlador configuracao;
        readonly MotorDeTeste motor = new MotorDeTeste();

        public TesteDeRpmMaximoViewModel(NavigationController navigationController, ConfiguracaoDoControlador configuracao,
            EstimarVazaoOleoViewModel estimarVazaoOleo) : base(navigationController)
        {
            this.configuracao = configuracao;
            BtnTestar = new Command(Testar);
            BtnParar = new Command(motor.Parar);
            BtnEstimarVazaoOleo = new Command(async () =>
            {
                // Parar runs the stop callback before returning, so the peak is already saved when
                // the estimate screen opens.
                motor.Parar();
                await AbrirAsync(estimarVazaoOleo, Void.Value, NavigationAction.Push, e => EstimarVazaoOleoPressionado = e);
            });
        }

        public double ValorDoTeste { get; set; }
        public double ValorDeRpmMaximo { get; set; }
        public EstadosDoBotao TestePressionado { get; set; }
        public EstadosDoBotao EstimarVazaoOleoPressionado { get; set; }
        public ICommand BtnTestar { get; }
        public ICommand BtnParar { get; }
        public ICommand BtnEstimarVazaoOleo { get; }

        protected override void AoIniciar(Void input)
        {
            ValorDoTeste = 0;
            // Shows the stored maximum until a new test replaces it.
            ValorDeRpmMaximo = configuracao.RpmMaximo;
        }

        void Testar()
        {
            if (motor.Girando)
                return;
            // Reset so the peak reflects this run alone.
            ValorDeRpmMaximo = 0;
            TestePressionado = EstadosDoBotao.Pressionado;
            // For example, an 80% maximum opening targets 0.8 × 300 = 240 rpm.
            motor.Ligar(configuracao.AberturaMaximaDaValvula / 100 * MotorDeTeste.RpmComValvulaTotalmenteAberta, () =>
            {
                ValorDoTeste = motor.Rpm;
                // Readings carry up to ±0.5% noise, so the peak can sit slightly above the settled
                // rpm.
                ValorDeRpmMaximo = Math.Max(ValorDeRpmMaximo, ValorDoTeste);
                return EmExecucao;
            }, () =>
            {
                ValorDoTeste = 0;
                // A run stopped before its first step reads nothing, and then the stored value is
                // kept.
                if (ValorDeRpmMaximo > 0)
                    configuracao.RpmMaximo = ValorDeRpmMaximo;
                TestePressionado = EstadosDoBotao.EstadoNormal;
            });
        }
    }
}
