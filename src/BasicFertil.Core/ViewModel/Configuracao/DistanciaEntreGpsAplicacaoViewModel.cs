using Verion.Presentation.View.UseCase;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.Configuracao
{
    public class DistanciaEntreGpsAplicacaoViewModel<TIn, TOut> : ModeloApresentacao<TIn, TOut>
    {
        public DistanciaEntreGpsAplicacaoViewModel(NavigationController navigationController) : base(navigationController)
        {
        }
    }
}
