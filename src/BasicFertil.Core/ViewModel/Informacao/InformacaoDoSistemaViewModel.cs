using Verion.Presentation.View.UseCase;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.Informacao
{
    public class InformacaoDoSistemaViewModel : ModeloApresentacao<Void, Void>
    {
        public InformacaoDoSistemaViewModel(NavigationController navigationController) : base(navigationController)
        {
        }
    }
}
