using Verion.Presentation.View.UseCase;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.PopUp
{
    public class RootDiscoPopUpViewModel : ModeloApresentacao<Void, Void>
    {
        public RootDiscoPopUpViewModel(NavigationController navigationController) : base(navigationController)
        {
        }
    }
}
