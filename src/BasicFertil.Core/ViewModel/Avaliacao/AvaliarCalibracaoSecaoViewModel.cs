/*
 * A section calibration evaluation screen with no input, no output and no behaviour beyond its
 * base, built on the navigation controller alone.
 */
using Verion.Presentation.View.UseCase;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.Avaliacao
{
    public class AvaliarCalibracaoSecaoViewModel : ModeloApresentacao<Void, Void>
    {
        public AvaliarCalibracaoSecaoViewModel(NavigationController navigationController) : base(navigationController)
        {
        }
    }
}
