/*
 * A popup with one button that pushes the GPS information page. The popup chain is concluded
 * first, and the navigation receives a setter for ConfiguracaoEstadoBtnInformacaoGps.
 */
using System.Windows.Input;
using BasicFertil.Core.Estados;
using BasicFertil.Core.ViewModel.Informacao;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;

namespace BasicFertil.Core.ViewModel.PopUp
{
    public class GpsPopUpViewModel : ModeloApresentacaoPopUp
    {
        public GpsPopUpViewModel(NavigationController navigationController, InformacaoDoGpsViewModel informacaoDoGps)
            : base(navigationController)
        {
            BtnInformacaoDoGps = new Command(async () =>
                await AbrirPaginaAsync(informacaoDoGps, e => ConfiguracaoEstadoBtnInformacaoGps = e));
        }

        public EstadosDoBotao ConfiguracaoEstadoBtnInformacaoGps { get; set; }

        public ICommand BtnInformacaoDoGps { get; }
    }
}
