using Verion.Presentation.View.UseCase;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.PopUp
{
    public class CorteEnderecoPopUpViewModel : ModeloApresentacao<Void, Void>
    {
        public CorteEnderecoPopUpViewModel(NavigationController navigationController) : base(navigationController)
        {
        }
    }
}
