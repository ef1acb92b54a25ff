/*
 * Shows the distribution disc's electronic address and opens its address pop-up. The one-item list
 * holds the configuration's own "Disco 1" object, looked up once in the constructor, so its
 * module, output and MapaCabo follow any change to that object.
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
    public class EnderecoDaEletronicaDiscoViewModel : ModeloApresentacao<Void, Void>
    {
        public EnderecoDaEletronicaDiscoViewModel(NavigationController navigationController, ConfiguracaoDoControlador configuracao,
            DiscoEnderecoPopUpViewModel discoEnderecoPopUp) : base(navigationController)
        {
            ListaDeTesteEnderecoEletronica = new[] { configuracao.Endereco("Disco 1") };
            // EstadoBtnSensorEnderecoDisco is pressed while the pop-up is open and back to normal
            // after it closes.
            BtnSensorEnderecoDisco = new Command(async () =>
                await AbrirAsync(discoEnderecoPopUp, Void.Value, NavigationAction.Popup, e => EstadoBtnSensorEnderecoDisco = e));
        }

        public IList<EnderecoDaEletronica> ListaDeTesteEnderecoEletronica { get; }
        public EstadosDoBotao EstadoBtnSensorEnderecoDisco { get; set; }
        public ICommand BtnSensorEnderecoDisco { get; }
    }
}
