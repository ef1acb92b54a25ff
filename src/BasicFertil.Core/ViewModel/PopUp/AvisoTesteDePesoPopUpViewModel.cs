/*
 * A weight-test notice page that only passes the navigation controller to ModeloApresentacaoAviso.
 */
using Verion.Presentation.View.UseCase;

namespace BasicFertil.Core.ViewModel.PopUp
{
    public class AvisoTesteDePesoPopUpViewModel : ModeloApresentacaoAviso
    {
        public AvisoTesteDePesoPopUpViewModel(NavigationController navigationController) : base(navigationController)
        {
        }
    }
}
