/*
 * Tells a number from text; Num is just another name for Numero.
 */
namespace BasicFertil.Core.ViewModel.EditarDados
{
    public enum EnumNumOuTexto
    {
        Numero,
        Num = Numero,
        Texto
    }
}
