using System;
using PropertyChanged;

namespace BasicFertil.Core.ViewModel
{
    // The fix of the simulated GPS receiver (velocidade in km/h, heading in degrees, altitude in metres).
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
