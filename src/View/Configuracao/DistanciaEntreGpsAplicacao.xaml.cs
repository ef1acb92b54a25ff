/*
 * Xamarin.Forms page that shows a view model and hands presenter work to it. The page's RunAsync
 * returns the view model's task unchanged, so completion, results and cancellation all come from
 * the view model.
 */
using BasicFertil.Core.ViewModel.Configuracao;
using System;
using System.Threading.Tasks;
using Verion.Presentation.View;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BasicFertil.View.Configuracao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DistanciaEntreGpsAplicacao : ContentPage, PresenterBase<DistanciaEntreGpsAplicacaoViewModel<object, object>, object, object>, Presenter<object, object>, LifecycleStep<object, object>, IDisposable, PresenterHandle
    {
        public DistanciaEntreGpsAplicacao(DistanciaEntreGpsAplicacaoViewModel<object, object> viewModel)
        {
            // The view model becomes the binding context before the XAML is loaded, so the
            // bindings created by InitializeComponent resolve against it.
            BindingContext = ModeloApresentacao = viewModel;
            InitializeComponent();
        }

        public DistanciaEntreGpsAplicacaoViewModel<object, object> ModeloApresentacao { get; }

        public void Dispose()
        {
        }

        public Task<object> RunAsync(object input, PresentationExecutionContext context, System.Threading.CancellationToken cancellationToken = default)
        {
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }

        /// <summary>
        /// Gives PresenterHandle the page's own Title.
        /// </summary>
        string PresenterHandle.Title => Title;
    }
}
