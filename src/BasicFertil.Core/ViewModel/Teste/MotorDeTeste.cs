using System;
using Xamarin.Forms;

namespace BasicFertil.Core.ViewModel.Teste
{
    // O motor hidráulico do produto como os testes o acionam: um timer da simulação do aplicativo o gira rumo a um rpm
    // alvo e conta suas voltas; seu sensor lê o rpm com um pouco de ruído.
    public class MotorDeTeste
    {
        const double Intervalo = 0.2;
        const double Resposta = 0.35;
        public const double RpmComValvulaTotalmenteAberta = 300;

        static readonly Random ruido = new Random();
        int execucao;
        Action aoParar;

        public bool Girando { get; private set; }
        public double Rpm { get; private set; }
        public double Voltas { get; private set; }

        // passo roda após cada etapa e retorna false para parar; aoParar roda quando o motor para, seja como for.
        public void Ligar(double rpmAlvo, Func<bool> passo, Action aoParar)
        {
            Parar();
            int esta = ++execucao;
            this.aoParar = aoParar;
            Girando = true;
            Rpm = 0;
            Voltas = 0;
            double rpmReal = 0;
            Device.StartTimer(TimeSpan.FromSeconds(Intervalo), () =>
            {
                if (esta != execucao)
                    return false;
                rpmReal += (rpmAlvo - rpmReal) * Resposta;
                Voltas += rpmReal / 60 * Intervalo;
                Rpm = rpmReal * (1 + (ruido.NextDouble() - 0.5) * 0.01);
                if (passo())
                    return true;
                Parar();
                return false;
            });
        }

        public void Parar()
        {
            if (!Girando)
                return;
            execucao++;
            Girando = false;
            Rpm = 0;
            aoParar?.Invoke();
        }
    }
}
