/*
 * Base for the page view models. It keeps the NavigationController and gives each page a Voltar
 * that closes with default(TOut). It lets the back key and VoltarComBackButtonPressAsync close the
 * page. It opens other pages through AbrirAsync, which marks the calling button as pressed while
 * the other page runs.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using BasicFertil.Core.Estados;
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
            // Subclasses may replace this default, for example to return their input instead of
            // default(TOut).
            BtnVoltar = new Command(() => Concluir(default));
        }

        public NavigationController NavigationController { get; }

        // O botão voltar do aparelho numa página faz o que o seu Voltar faz.
        protected override void AoCancelar() => BtnVoltar.Execute(null);

        public ICommand BtnVoltar { get; protected set; }

        public Task VoltarComBackButtonPressAsync(TOut resultado, bool fechar)
        {
            // With fechar false, the page stays open and the result is ignored.
            if (fechar)
                Concluir(resultado);
            return Task.CompletedTask;
        }

        // Executa outra tela pelo NavigationController, com o botão que a abriu pressionado enquanto isso.
        protected async Task<TSaida> AbrirAsync<TEntrada, TSaida>(PresentationModelBase<TEntrada, TSaida> tela, TEntrada entrada,
            NavigationAction acao, Action<EstadosDoBotao> estadoDoBotao = null)
        {
            estadoDoBotao?.Invoke(EstadosDoBotao.Pressionado);
            try
            {
                return await NavigationController.RunAsync(tela, entrada, acao);
            }
            finally
            {
                // This is in finally, so the button returns to normal even if the opened page ends
                // with an exception.
                estadoDoBotao?.Invoke(EstadosDoBotao.EstadoNormal);
            }
        }
    }
}
