using Verion.Presentation.View.UseCase;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.PopUp
{
    public class RootCortePopUpViewModel : ModeloApresentacao<Void, Void>
    {
        public RootCortePopUpViewModel(NavigationController navigationController) : base(navigationController)
        {
        }
    }
}
