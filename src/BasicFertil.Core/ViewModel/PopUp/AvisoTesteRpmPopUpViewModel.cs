/*
 * The warning shown before the maximum RPM test; its confirm and Voltar results come entirely from
 * the base class.
 */
using Verion.Presentation.View.UseCase;

namespace BasicFertil.Core.ViewModel.PopUp
{
    public class AvisoTesteRpmPopUpViewModel : ModeloApresentacaoAviso
    {
        public AvisoTesteRpmPopUpViewModel(NavigationController navigationController) : base(navigationController)
        {
        }
    }
}
