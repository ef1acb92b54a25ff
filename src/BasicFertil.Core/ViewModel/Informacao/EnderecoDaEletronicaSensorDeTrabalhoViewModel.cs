using Verion.Presentation.View.UseCase;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.Informacao
{
    public class EnderecoDaEletronicaSensorDeTrabalhoViewModel : ModeloApresentacao<Void, Void>
    {
        public EnderecoDaEletronicaSensorDeTrabalhoViewModel(NavigationController navigationController) : base(navigationController)
        {
        }
    }
}
