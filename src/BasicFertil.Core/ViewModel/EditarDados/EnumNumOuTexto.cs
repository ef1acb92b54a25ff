namespace BasicFertil.Core.ViewModel.EditarDados
{
    public enum EnumNumOuTexto
    {
        Numero,
        Texto
    }
}
