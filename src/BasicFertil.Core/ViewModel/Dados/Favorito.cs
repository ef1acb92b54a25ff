/*
 * Holds a named entry with a minimum and maximum dose, with no checks applied.
 */
using System;

namespace BasicFertil.Core.ViewModel.Dados
{
    public class Favorito
    {
        public string Nome { get; set; }

        public Double DoseMinima { get; set; }

        public Double DoseMaxima { get; set; }
    }
}
