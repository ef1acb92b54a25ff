/*
 * A bit-flag set describing controller kind. Dose is 0, so it is the value with no flags, and
 * combinations add up: TaxaVariada | TemCorte is 5.
 */
using System;

namespace BasicFertil.Core.Enums
{
    [Flags]
    public enum TipoControlador
    {
        Dose = 0,
        TaxaVariada = 1,
        Discado = 2,
        TemCorte = 4,
        TemDoisMotores = 8
    }
}
