using Verion.Presentation.View.UseCase;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.PopUp
{
    public class DiscoEnderecoPopUpViewModel : ModeloApresentacao<Void, Void>
    {
        public DiscoEnderecoPopUpViewModel(NavigationController navigationController) : base(navigationController)
        {
        }
    }
}
