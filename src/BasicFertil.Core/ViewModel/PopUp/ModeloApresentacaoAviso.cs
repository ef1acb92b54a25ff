using System.Windows.Input;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.PopUp
{
    // A warning before a test: true from its confirm button, false from Voltar (also back and a background tap).
    public abstract class ModeloApresentacaoAviso : ModeloApresentacao<Void, bool?>
    {
        protected ModeloApresentacaoAviso(NavigationController navigationController) : base(navigationController)
        {
            AvisoVolumeColetadoNaoInformadoPopUp = new Command(() => Concluir(true));
            BtnVoltar = new Command(() => Concluir(false));
        }

        public ICommand AvisoVolumeColetadoNaoInformadoPopUp { get; }
    }
}
