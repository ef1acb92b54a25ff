using Verion.Presentation.View.UseCase;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.PopUp
{
    public class GpsPopUpViewModel : ModeloApresentacao<Void, Void>
    {
        public GpsPopUpViewModel(NavigationController navigationController) : base(navigationController)
        {
        }
    }
}
