using System.Windows.Input;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.PopUp
{
    // Um aviso antes de um teste: true pelo botão de confirmar, false por Voltar (também voltar e toque no fundo).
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
