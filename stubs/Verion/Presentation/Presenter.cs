// Stand-in for Verion (Verion.Presentation.View.UseCase: LifecycleStep, Presenter, PresenterBase, NavigationAction).
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Verion.Presentation.View.UseCase
{
    public interface LifecycleStep<TIn, TOut> : IDisposable
    {
        Task<TOut> RunAsync(TIn input, PresentationExecutionContext context, CancellationToken cancellationToken = default);
    }

    public interface Presenter<TIn, TOut> : LifecycleStep<TIn, TOut>, PresenterHandle
    {
    }

    public interface PresenterBase<TViewModel, TIn, TOut> : Presenter<TIn, TOut>
    {
    }

    public enum NavigationAction
    {
        Push,
        Popup
    }
}
