/*
 * Gives the GPS information page the shared controller view model, passed in at construction, as
 * its only data. It takes no input and returns nothing.
 */
using Verion.Presentation.View.UseCase;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.Informacao
{
    public class InformacaoDoGpsViewModel : ModeloApresentacao<Void, Void>
    {
        public InformacaoDoGpsViewModel(NavigationController navigationController, ControladorDoFertilViewModel controladorDoFertil)
            : base(navigationController)
        {
            ControladorDoFertilViewModel = controladorDoFertil;
        }

        public ControladorDoFertilViewModel ControladorDoFertilViewModel { get; }
    }
}
