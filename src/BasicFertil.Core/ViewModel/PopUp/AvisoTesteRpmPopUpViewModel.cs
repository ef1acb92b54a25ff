using Verion.Presentation.View.UseCase;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.PopUp
{
    public class AvisoTesteRpmPopUpViewModel : ModeloApresentacao<Void, bool?>
    {
        public AvisoTesteRpmPopUpViewModel(NavigationController navigationController) : base(navigationController)
        {
        }
    }
}
