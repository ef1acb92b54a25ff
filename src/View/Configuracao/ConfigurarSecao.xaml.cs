/*
 * Xamarin.Forms page whose view model serves both as the binding context and as the target its
 * RunAsync forwards to.
 */
using BasicFertil.Core.ViewModel.Configuracao;
using System.Threading;
using System.Threading.Tasks;
using Verion.Presentation.View;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BasicFertil.View.Configuracao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfigurarSecao : ContentPage, PresenterBase<ConfigurarSecaoViewModel, Verion.Void, Verion.Void>,
        PresenterHandle
    {
        public ConfigurarSecaoViewModel ModeloApresentacao { get; }

        public ConfigurarSecao(ConfigurarSecaoViewModel viewModel)
        {
            // The context is set before InitializeComponent, so XAML bindings find the view model
            // when created.
            BindingContext = ModeloApresentacao = viewModel;
            InitializeComponent();
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// Passes input, context and token unchanged; the page finishes when the view model's task
        /// does.
        /// </summary>
        public Task<Verion.Void> RunAsync(Verion.Void input, Verion.Presentation.View.PresentationExecutionContext context, CancellationToken cancellationToken = default)
            => ModeloApresentacao.RunAsync(input, context, cancellationToken);
    }
}
