using Verion.Presentation.View.UseCase;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.Informacao
{
    public class EnderecoDaEletronicaProdutoViewModel : ModeloApresentacao<Void, Void>
    {
        public EnderecoDaEletronicaProdutoViewModel(NavigationController navigationController) : base(navigationController)
        {
        }
    }
}
