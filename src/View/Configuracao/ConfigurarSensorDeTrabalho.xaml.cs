/*
 * Xamarin.Forms page that binds to its view model and acts as a presenter by handing each run
 * call, with its input, context and token, to that view model.
 */
using System.Threading;
using System.Threading.Tasks;
using BasicFertil.Core.ViewModel.Configuracao;
using Verion;
using Verion.Presentation.View;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms.Xaml;

namespace BasicFertil.View.Configuracao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfigurarSensorDeTrabalho : PresenterBase<ConfigurarSensorDeTrabalhoViewModel, Void, Void>
    {
        public ConfigurarSensorDeTrabalho(ConfigurarSensorDeTrabalhoViewModel viewModel)
        {
            // Set before InitializeComponent, so the XAML bindings already see the view model when
            // it is built.
            BindingContext = ModeloApresentacao = viewModel;
            InitializeComponent();
        }

        public ConfigurarSensorDeTrabalhoViewModel ModeloApresentacao { get; }

        /// <summary>
        /// Presenter title is the page's own Title.
        /// </summary>
        string PresenterHandle.Title => Title;

        public void Dispose()
        {
        }

        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
        {
            // The task completes exactly when the view model's run does.
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }
    }
}
