using Verion.Presentation.View.UseCase;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.Configuracao
{
    public class TamanhoDasSecoesViewModel<TIn, TOut> : ModeloApresentacao<TIn, TOut>
    {
        public TamanhoDasSecoesViewModel(NavigationController navigationController) : base(navigationController)
        {
        }
    }
}
