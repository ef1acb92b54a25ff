using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Input;
using BasicFertil.Core.Enums;
using BasicFertil.Core.ViewModel.Dados;
using PropertyChanged;
using Xamarin.Forms;

namespace BasicFertil.Core.ViewModel
{
    // O controlador do Root e a simulação do aplicativo: enquanto Simulando, o trator segue seu rumo na velocidade de trabalho e
    // o motor aplica a dose na largura do implemento, tirando o produto do tanque; parar congela os valores.
    [AddINotifyPropertyChangedInterface]
    public class ControladorDoFertilViewModel
    {
        /// <summary>
        /// Speed ramp while the simulation runs: reaching 8 km/h from rest takes 8 / 2 = 4 s.
        /// </summary>
        const double AceleracaoKmhPorSegundo = 2;
        /// <summary>
        /// Flow lag in seconds. Each step closes 1 - e^(-dt/1) of the gap to the demanded flow, so
        /// a 0.2 s step closes about 18%.
        /// </summary>
        const double ConstanteDeTempoDoMotor = 1;
        /// <summary>
        /// Meters per degree of latitude, used to turn distance travelled into degrees.
        /// </summary>
        const double MetrosPorGrauDeLatitude = 111320;
        static readonly TimeSpan Intervalo = TimeSpan.FromMilliseconds(200);

        Stopwatch relogio;
        double vazao;

        public ControladorDoFertilViewModel(ConfiguracaoDoControlador configuracao)
        {
            Configuracao = configuracao;
            TipoControlador = configuracao.TipoControlador;
            TankCurrent = (float)configuracao.QuantidadeNoTanque;
            PosicaoGPS = new Point(StatusSensorPosicao.Longitude, StatusSensorPosicao.Latitude);
            ((INotifyPropertyChanged)configuracao).PropertyChanged += (s, e) =>
            {
                TipoControlador = configuracao.TipoControlador;
                TankCurrent = (float)configuracao.QuantidadeNoTanque;
            };
            IniciarPararSimulacao = new Command(IniciarParar);
        }

        public ConfiguracaoDoControlador Configuracao { get; }

        public TipoControlador TipoControlador { get; private set; }

        public TipoControlador TipoControladorClone => TipoControlador;

        // O receptor simulado começa num talhão do Paraná, rumo ao leste.
        public StatusSensorPosicao StatusSensorPosicao { get; } = new StatusSensorPosicao
        {
            Latitude = -25.095,
            Longitude = -50.1619,
            Altitude = 880,
            Hdop = 0.9,
            Heading = 90,
            Satelites = 12,
            DataHora = DateTime.Now
        };

        public float Velocidade { get; private set; }

        public Point PosicaoGPS { get; private set; }

        public double PosicaoGPSHeading => StatusSensorPosicao.Heading;

        // kg/ha, ha, ha/h e kg.
        public double DoseAplicada { get; private set; }

        public double Area { get; private set; }

        public double Produtividade { get; private set; }

        // Giros de cada motor (rpm): a vazão aplicada (kg/min), repartida entre os motores, sobre o valor da calibração (kg por volta).
        public double RpmDoMotor { get; private set; }

        public float TankCurrent { get; private set; }

        public bool Simulando { get; private set; }

        public ICommand IniciarPararSimulacao { get; }

        // Um passo da simulação. A velocidade sobe até a de trabalho (de imediato com SimularVelocidadeNoStart ligado);
        // a vazão segue a demandada (dose × área por segundo) com o atraso do motor.
        public void Avancar(double segundos)
        {
            var gps = StatusSensorPosicao;
            double alvo = Configuracao.VelocidadeTeoricaDeTrabalho;
            // With SimularVelocidadeNoStart on, speed jumps straight to the work speed. Otherwise
            // it rises by the ramp and is capped at the target.
            gps.Velocidade = Configuracao.SimularVelocidadeNoStart ? alvo : Math.Min(alvo, gps.Velocidade + AceleracaoKmhPorSegundo * segundos);
            // km/h divided by 3.6 gives m/s. For example, 7.2 km/h over 0.2 s covers 2 × 0.2 = 0.4
            // m.
            double metros = gps.Velocidade / 3.6 * segundos;
            double rumo = gps.Heading * Math.PI / 180;
            gps.Latitude += metros * Math.Cos(rumo) / MetrosPorGrauDeLatitude;
            // A degree of longitude shrinks with cos(latitude). This uses the latitude already
            // moved on the line above.
            gps.Longitude += metros * Math.Sin(rumo) / (MetrosPorGrauDeLatitude * Math.Cos(gps.Latitude * Math.PI / 180));
            gps.DataHora = DateTime.Now;

            // Covered area is distance times working width (section size × section count) over 10
            // 000 m² per hectare. For example, 0.4 m × 12 m / 10 000 = 0.00048 ha.
            double hectares = metros * Configuracao.TamanhoDasSecoes * Configuracao.QuantidadeDeSecoes / 10000;
            // segundos must be positive, because zero makes the demanded flow divide by zero.
            vazao += (Configuracao.DoseTeorica * hectares / segundos - vazao) * (1 - Math.Exp(-segundos / ConstanteDeTempoDoMotor));
            // At most what is left in the tank is applied in a step.
            double aplicado = Math.Min(vazao * segundos, Configuracao.QuantidadeNoTanque);
            Configuracao.QuantidadeNoTanque -= aplicado;
            Area += hectares;
            // When no ground is covered, the dose reads 0 rather than dividing by zero.
            DoseAplicada = hectares > 0 ? aplicado / hectares : 0;
            // ha/s × 3600 gives ha/h.
            Produtividade = hectares / segundos * 3600;
            // kg/s × 60 gives kg/min. Divided by kg per turn and then by the motor count, this
            // gives rpm per motor. A calibration of zero or less shows 0.
            RpmDoMotor = Configuracao.ValorDaCalibracao > 0
                ? aplicado / segundos * 60 / Configuracao.ValorDaCalibracao / Configuracao.QuantidadeDeMotores : 0;
            Velocidade = (float)gps.Velocidade;
            PosicaoGPS = new Point(gps.Longitude, gps.Latitude);
        }

        void IniciarParar()
        {
            Simulando = !Simulando;
            if (!Simulando)
                return;
            // relogio marks the current run. A timer left from an earlier start sees a different
            // stopwatch and ends, so stopping and restarting quickly never leaves two timers
            // advancing.
            var atual = relogio = Stopwatch.StartNew();
            var anterior = TimeSpan.Zero;
            Device.StartTimer(Intervalo, () =>
            {
                // Returning false ends Device.StartTimer.
                if (!Simulando || relogio != atual)
                    return false;
                var agora = atual.Elapsed;
                // Uses the elapsed time since the last tick, not Intervalo, so a late tick still
                // moves the right distance.
                Avancar((agora - anterior).TotalSeconds);
                anterior = agora;
                return true;
            });
        }
    }
}
