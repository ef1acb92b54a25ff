using Verion.Presentation.View.UseCase;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.PopUp
{
    public class AvisoTesteDePesoPopUpViewModel : ModeloApresentacao<Void, bool?>
    {
        public AvisoTesteDePesoPopUpViewModel(NavigationController navigationController) : base(navigationController)
        {
        }
    }
}
