/*
 * A popup with one button that opens the work sensor address page for the fixed component "Sensor
 * de trabalho 1". The popup chain is concluded before the page is pushed, and no button state
 * setter is passed.
 */
using System.Windows.Input;
using BasicFertil.Core.ViewModel.Configuracao;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;

namespace BasicFertil.Core.ViewModel.PopUp
{
    public class SensorDeTrabalhoPopUpViewModel : ModeloApresentacaoPopUp
    {
        public SensorDeTrabalhoPopUpViewModel(NavigationController navigationController,
            ConfiguracaoEnderecoSensorDeTrabalhoViewModel configuracaoEnderecoSensorDeTrabalho) : base(navigationController)
        {
            BtnConfigurarEnderecoSensorTrabalho = new Command(async () =>
            {
                configuracaoEnderecoSensorDeTrabalho.Componente = "Sensor de trabalho 1";
                await AbrirPaginaAsync(configuracaoEnderecoSensorDeTrabalho, null);
            });
        }

        public ICommand BtnConfigurarEnderecoSensorTrabalho { get; }
    }
}
