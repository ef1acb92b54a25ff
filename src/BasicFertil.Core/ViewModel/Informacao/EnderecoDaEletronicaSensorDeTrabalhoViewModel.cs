/*
 * Shows the work sensor's electronic address and opens its address pop-up. The one-item list holds
 * the configuration's own "Sensor de trabalho 1" object, fetched once in the constructor, so the
 * row follows any change to that object.
 */
using System.Collections.Generic;
using System.Windows.Input;
using BasicFertil.Core.Estados;
using BasicFertil.Core.ViewModel.Dados;
using BasicFertil.Core.ViewModel.PopUp;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.Informacao
{
    public class EnderecoDaEletronicaSensorDeTrabalhoViewModel : ModeloApresentacao<Void, Void>
    {
        public EnderecoDaEletronicaSensorDeTrabalhoViewModel(NavigationController navigationController,
            ConfiguracaoDoControlador configuracao, SensorDeTrabalhoPopUpViewModel sensorDeTrabalhoPopUp) : base(navigationController)
        {
            ListaDeTesteEnderecoEletronica = new[] { configuracao.Endereco("Sensor de trabalho 1") };
            // EstadoBtnSensorEnderecoTrabalho shows as pressed only while the pop-up is open.
            BtnSensorEnderecoTrabalho = new Command(async () =>
                await AbrirAsync(sensorDeTrabalhoPopUp, Void.Value, NavigationAction.Popup, e => EstadoBtnSensorEnderecoTrabalho = e));
        }

        public IList<EnderecoDaEletronica> ListaDeTesteEnderecoEletronica { get; }
        public EstadosDoBotao EstadoBtnSensorEnderecoTrabalho { get; set; }
        public ICommand BtnSensorEnderecoTrabalho { get; }
    }
}
