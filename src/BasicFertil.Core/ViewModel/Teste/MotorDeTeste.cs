using System;
using Xamarin.Forms;

namespace BasicFertil.Core.ViewModel.Teste
{
    // The product's hydraulic motor as the tests drive it: a timer of the app's simulation turns it toward a target
    // rpm and counts its turns; its sensor reads the rpm with a little noise.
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

        // passo runs after each step and returns false to stop; aoParar runs once the motor stops, however it stops.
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
