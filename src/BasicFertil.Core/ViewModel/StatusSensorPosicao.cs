using System;
using PropertyChanged;

namespace BasicFertil.Core.ViewModel
{
    // A posição do receptor GPS simulado (velocidade em km/h, rumo em graus, altitude em metros).
    [AddINotifyPropertyChangedInterface]
    public class StatusSensorPosicao
    {
        public double Velocidade { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public double Altitude { get; set; }
        public double Hdop { get; set; }
        public double Heading { get; set; }
        public int Satelites { get; set; }
        public DateTime DataHora { get; set; }
    }
}
