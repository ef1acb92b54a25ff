using Verion.Presentation.View.UseCase;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel
{
    public class RootViewModel : ModeloApresentacao<Void, Void>
    {
        public RootViewModel(NavigationController navigationController) : base(navigationController)
        {
        }
    }
}
