using Verion.Presentation.View.UseCase;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.Informacao
{
    public class EnderecoDaEletronicaDiscoViewModel : ModeloApresentacao<Void, Void>
    {
        public EnderecoDaEletronicaDiscoViewModel(NavigationController navigationController) : base(navigationController)
        {
        }
    }
}
