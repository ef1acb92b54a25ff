using System.Windows.Input;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;

namespace BasicFertil.Core.ViewModel.EditarDados
{
    // O editor de valor: abre com o valor que recebe; Confirmar devolve o valor editado, Voltar o recebido.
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
