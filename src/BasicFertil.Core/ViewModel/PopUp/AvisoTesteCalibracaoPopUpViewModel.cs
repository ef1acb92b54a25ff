using Verion.Presentation.View.UseCase;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.PopUp
{
    public class AvisoTesteCalibracaoPopUpViewModel : ModeloApresentacao<Void, bool?>
    {
        public AvisoTesteCalibracaoPopUpViewModel(NavigationController navigationController) : base(navigationController)
        {
        }
    }
}
