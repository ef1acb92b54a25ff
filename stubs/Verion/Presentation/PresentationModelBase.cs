// Stand-in for Verion (Verion.Presentation.View.UseCase.PresentationModelBase): the base of every view model; a run
// starts with RunAsync and ends when the view model calls Concluir.
using System.Threading;
using System.Threading.Tasks;

namespace Verion.Presentation.View.UseCase
{
    public abstract class PresentationModelBase<TIn, TOut>
    {
        TaskCompletionSource<TOut> execucao;
        CancellationTokenRegistration registroCancelamento;

        public bool EmExecucao => execucao != null;

        public virtual Task<TOut> RunAsync(TIn input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
        {
            // A new run replaces one still open: the old one is cancelled.
            Encerrar()?.TrySetCanceled();
            if (cancellationToken.IsCancellationRequested)
                return Task.FromCanceled<TOut>(cancellationToken);

            var atual = new TaskCompletionSource<TOut>(TaskCreationOptions.RunContinuationsAsynchronously);
            execucao = atual;
            if (cancellationToken.CanBeCanceled)
            {
                registroCancelamento = cancellationToken.Register(() =>
                {
                    if (execucao == atual)
                        AoCancelar();
                    if (execucao == atual)
                    {
                        execucao = null;
                        registroCancelamento = default;
                    }

                    atual.TrySetCanceled(cancellationToken);
                });
            }

            AoIniciar(input);
            return atual.Task;
        }

        protected virtual void AoIniciar(TIn input)
        {
        }

        // A cancelled run (its screen was closed from outside) may still end with a result of its own.
        protected virtual void AoCancelar()
        {
        }

        protected void Concluir(TOut resultado)
        {
            Encerrar()?.TrySetResult(resultado);
        }

        TaskCompletionSource<TOut> Encerrar()
        {
            var atual = execucao;
            execucao = null;
            registroCancelamento.Dispose();
            registroCancelamento = default;
            return atual;
        }
    }
}
