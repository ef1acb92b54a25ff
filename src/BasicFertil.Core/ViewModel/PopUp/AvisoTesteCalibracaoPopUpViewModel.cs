/*
 * A calibration-test notice page that only passes the navigation controller to
 * ModeloApresentacaoAviso.
 */
using Verion.Presentation.View.UseCase;

namespace BasicFertil.Core.ViewModel.PopUp
{
    public class AvisoTesteCalibracaoPopUpViewModel : ModeloApresentacaoAviso
    {
        public AvisoTesteCalibracaoPopUpViewModel(NavigationController navigationController) : base(navigationController)
        {
        }
    }
}
