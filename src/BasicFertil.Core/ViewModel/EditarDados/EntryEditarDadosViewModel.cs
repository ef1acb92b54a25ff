using System.Windows.Input;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;

namespace BasicFertil.Core.ViewModel.EditarDados
{
    // The value editor: opens with the value it gets; Confirmar gives back the value edited, Voltar the one it got.
    public class EntryEditarDadosViewModel<TIn, TOut> : ModeloApresentacao<TIn, TOut>
    {
        TIn entrada;

        public EntryEditarDadosViewModel(NavigationController navigationController) : base(navigationController)
        {
            BtnVoltar = new Command(() => Concluir((TOut)(object)entrada));
            BtnConfirmar = new Command(() => Concluir((TOut)ValorBindado));
        }

        public virtual object ValorBindado { get; set; }

        public ICommand BtnConfirmar { get; }

        protected override void AoIniciar(TIn input)
        {
            entrada = input;
            ValorBindado = input;
        }
    }
}
