namespace BasicFertil.View.EditarDado
{
    using Xamarin.Forms;

    using BasicFertil.Core.ViewModel.EditarDados;

    /// <summary>
    /// Picks the template for each item by its EnumNumOuTexto value; Texto and Numero must both be
    /// set, or the selector returns null for that case.
    /// </summary>
    public class EntryEditarDadosTemplateSelector
        : DataTemplateSelector
    {
        public DataTemplate Texto { get; set; }

        public DataTemplate Numero { get; set; }

        /// <summary>
        /// Any item that is not an EnumNumOuTexto, null included, gets Numero. An undefined enum
        /// value, such as a cast integer, throws.
        /// </summary>
        protected override DataTemplate OnSelectTemplate(
            object item,
            BindableObject container)
            => item is EnumNumOuTexto e
                ? e switch
                {
                    EnumNumOuTexto.Num => Numero,
                    EnumNumOuTexto.Texto => Texto,
                    _ => throw new System.InvalidOperationException(
                        "Template não encontrado")
                }
                : Numero;
    }
}
