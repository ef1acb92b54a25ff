/*
 * Xamarin.Forms page that binds to its view model and hands the presenter's run call straight to
 * it, so the view model does the work and the page only displays it.
 */
using BasicFertil.Core.ViewModel.Avaliacao;
using Verion;
using Verion.Presentation.View;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BasicFertil.View.Avaliacao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AvaliarCalibracaoSecao : 
        ContentPage, PresenterBase<AvaliarCalibracaoSecaoViewModel, Void, Void>
    {
        public AvaliarCalibracaoSecao(AvaliarCalibracaoSecaoViewModel viewModel)
        {
            // The binding context is set before InitializeComponent so that bindings built from
            // the XAML resolve against this view model from the start.
            BindingContext = ModeloApresentacao = viewModel;
            InitializeComponent();
        }

        public AvaliarCalibracaoSecaoViewModel ModeloApresentacao { get; }

        public void Dispose()
        {
        }

        /// <summary>
        /// The call, token included, is forwarded unchanged, and the view model's task is returned
        /// as the page's result.
        /// </summary>
        public System.Threading.Tasks.Task<Void> RunAsync(Void input, PresentationExecutionContext context, System.Threading.CancellationToken cancellationToken = default) =>
            ModeloApresentacao.RunAsync(input, context, cancellationToken);
    }
}
