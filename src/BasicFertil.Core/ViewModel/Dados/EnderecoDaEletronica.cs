using System;
using PropertyChanged;

namespace BasicFertil.Core.ViewModel.Dados
{
    // O endereço eletrônico de um componente ("Motor 1", "Seção 2", "Disco 1", "Sensor de trabalho 1"...): uma linha das
    // listas de endereços.
    [AddINotifyPropertyChangedInterface]
    public class EnderecoDaEletronica
    {
        static readonly string[] Tipos = { "Motor", "Seção", "Disco", "Sensor de trabalho", "Produto" };

        // Ligação de fábrica: um módulo por tipo de componente, a saída pelo número do componente.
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
