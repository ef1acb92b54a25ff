using System.Threading.Tasks;
using System.Windows.Input;
using PropertyChanged;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;

namespace BasicFertil.Core.ViewModel
{
    [AddINotifyPropertyChangedInterface]
    public abstract class ModeloApresentacao<TIn, TOut> : PresentationModelBase<TIn, TOut>
    {
        protected ModeloApresentacao(NavigationController navigationController)
        {
            NavigationController = navigationController;
            BtnVoltar = new Command(() => Concluir(default));
        }

        public NavigationController NavigationController { get; }

        public ICommand BtnVoltar { get; }

        public Task VoltarComBackButtonPressAsync(TOut resultado, bool fechar)
        {
            if (fechar)
                Concluir(resultado);
            return Task.CompletedTask;
        }
    }
}
