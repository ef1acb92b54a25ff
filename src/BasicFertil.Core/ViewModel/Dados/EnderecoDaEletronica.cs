using System;
using PropertyChanged;

namespace BasicFertil.Core.ViewModel.Dados
{
    // The electronic address of one component ("Motor 1", "Seção 2", "Disco 1", "Sensor de trabalho 1"...): a row of the
    // address lists.
    [AddINotifyPropertyChangedInterface]
    public class EnderecoDaEletronica
    {
        static readonly string[] Tipos = { "Motor", "Seção", "Disco", "Sensor de trabalho", "Produto" };

        // Factory wiring: one module per type of component, the output by the component's number.
        public EnderecoDaEletronica(string componente)
        {
            int espaco = componente.LastIndexOf(' ');
            Componente = componente;
            Tipo = componente.Substring(0, espaco);
            EnderecoModulo = Array.IndexOf(Tipos, Tipo) + 1;
            EnderecoSaida = int.Parse(componente.Substring(espaco + 1));
        }

        public string Tipo { get; }
        public string Componente { get; }
        public int EnderecoModulo { get; set; }
        public int EnderecoSaida { get; set; }
        public string MapaCabo => $"M{EnderecoModulo}-S{EnderecoSaida}";
    }
}
