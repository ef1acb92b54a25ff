// Stand-in for the tablet's platform project / device: the UI thread, a single-threaded SynchronizationContext.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.ExceptionServices;
using System.Threading;

namespace Host
{
    public sealed class ContextoDaTela : SynchronizationContext
    {
        // A work item that keeps posting itself must not hang the host.
        const int LimiteDeItensPorBombeamento = 200000;

        readonly object trava = new object();
        readonly Queue<(SendOrPostCallback Acao, object Estado)> fila = new Queue<(SendOrPostCallback, object)>();
        readonly List<Exception> erros = new List<Exception>();

        public ContextoDaTela()
        {
            Thread = Thread.CurrentThread;
        }

        public Thread Thread { get; }

        public bool NaThreadDaTela => Thread.CurrentThread == Thread;

        public override void Post(SendOrPostCallback d, object state)
        {
            lock (trava)
            {
                fila.Enqueue((d, state));
                Monitor.PulseAll(trava);
            }
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            if (NaThreadDaTela)
            {
                d(state);
                return;
            }

            Exception erro = null;
            using (var feito = new ManualResetEventSlim())
            {
                Post(_ =>
                {
                    try
                    {
                        d(state);
                    }
                    catch (Exception e)
                    {
                        erro = e;
                    }
                    finally
                    {
                        feito.Set();
                    }
                }, null);
                feito.Wait();
            }

            if (erro != null)
                ExceptionDispatchInfo.Capture(erro).Throw();
        }

        public override SynchronizationContext CreateCopy() => this;

        // Runs queued work until the queue is empty (work posted meanwhile runs too).
        public void Bombear()
        {
            for (int i = 0; i < LimiteDeItensPorBombeamento; i++)
            {
                if (!ExecutarProximo())
                    return;
            }

            Registrar(new InvalidOperationException("bombeamento interrompido: a fila não se esvazia"));
        }

        // Runs queued work for the given time, waiting on the queue in between, so timers progress.
        public void Bombear(int milissegundos)
        {
            var relogio = Stopwatch.StartNew();
            while (true)
            {
                Bombear();
                long resta = milissegundos - relogio.ElapsedMilliseconds;
                if (resta <= 0)
                    break;

                lock (trava)
                {
                    if (fila.Count == 0)
                        Monitor.Wait(trava, TimeSpan.FromMilliseconds(resta));
                }
            }

            Bombear();
        }

        // An error of the UI's work that surfaced elsewhere (a faulted task, a handler that threw inline).
        public void Registrar(Exception erro)
        {
            lock (trava)
                erros.Add(erro);
        }

        public List<Exception> RetirarErros()
        {
            lock (trava)
            {
                var lista = new List<Exception>(erros);
                erros.Clear();
                return lista;
            }
        }

        bool ExecutarProximo()
        {
            (SendOrPostCallback Acao, object Estado) item;
            lock (trava)
            {
                if (fila.Count == 0)
                    return false;
                item = fila.Dequeue();
            }

            var anterior = Current;
            SetSynchronizationContext(this);
            try
            {
                item.Acao(item.Estado);
            }
            catch (Exception e)
            {
                // Exceptions of async void handlers arrive here: keep them to be printed.
                Registrar(e);
            }
            finally
            {
                SetSynchronizationContext(anterior);
            }

            return true;
        }
    }
}
