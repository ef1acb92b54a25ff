using Verion.Presentation.View.UseCase;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.EditarDados
{
    public class EntryEditarDadosViewModel<TIn, TOut> : ModeloApresentacao<TIn, TOut>
    {
        public EntryEditarDadosViewModel(NavigationController navigationController) : base(navigationController)
        {
        }
    }
}
