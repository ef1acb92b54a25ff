// Stand-in for Xamarin.Essentials (Xamarin.Essentials.FilePicker): the pick is answered by the console host.
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class FilePicker
    {
        static readonly object trava = new object();
        static readonly Queue<string> respostasAntecipadas = new Queue<string>();
        static TaskCompletionSource<FileResult> pedido;
        static PickOptions opcoesDoPedido;

        public static Task<FileResult> PickAsync(PickOptions options = null)
        {
            TaskCompletionSource<FileResult> anterior;
            Task<FileResult> tarefa;
            lock (trava)
            {
                if (respostasAntecipadas.Count > 0)
                    return Task.FromResult(CriarResultado(respostasAntecipadas.Dequeue()));

                anterior = pedido;
                pedido = new TaskCompletionSource<FileResult>();
                opcoesDoPedido = options ?? new PickOptions();
                tarefa = pedido.Task;
            }

            // A new pick replaces one still open: the user cancelled the old one.
            anterior?.TrySetResult(null);
            return tarefa;
        }

        // Hook for the console host (not in the real library): the pick the app is waiting for, null when none.
        public static PickOptions PedidoPendente
        {
            get
            {
                lock (trava)
                    return pedido == null ? null : opcoesDoPedido;
            }
        }

        // Hook for the console host (not in the real library): the user picks this file (null/empty = cancels).
        // With no pick open, the answer waits for the next PickAsync.
        public static void Responder(string caminho)
        {
            TaskCompletionSource<FileResult> atual;
            lock (trava)
            {
                atual = pedido;
                if (atual == null)
                {
                    respostasAntecipadas.Enqueue(caminho);
                    return;
                }

                pedido = null;
                opcoesDoPedido = null;
            }

            atual.TrySetResult(CriarResultado(caminho));
        }

        static FileResult CriarResultado(string caminho) =>
            string.IsNullOrEmpty(caminho) ? null : new FileResult(Path.GetFullPath(caminho));
    }
}
