/*
 * Edits section size with the generic value editor as it is: the base's own ValorBindado holds the
 * input until Confirmar casts it to TOut.
 */
using BasicFertil.Core.ViewModel.EditarDados;
using Verion.Presentation.View.UseCase;

namespace BasicFertil.Core.ViewModel.Configuracao
{
    public class TamanhoDasSecoesViewModel<TIn, TOut> : EntryEditarDadosViewModel<TIn, TOut>
    {
        public TamanhoDasSecoesViewModel(NavigationController navigationController) : base(navigationController)
        {
        }
    }
}
