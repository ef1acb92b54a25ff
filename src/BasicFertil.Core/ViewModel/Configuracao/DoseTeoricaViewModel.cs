using Verion.Presentation.View.UseCase;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.Configuracao
{
    public class DoseTeoricaViewModel : ModeloApresentacao<Void, Void>
    {
        public DoseTeoricaViewModel(NavigationController navigationController) : base(navigationController)
        {
        }
    }
}
