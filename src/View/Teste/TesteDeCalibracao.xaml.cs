/*
 * A page that shows the calibration test view model. It binds itself to the view model and
 * delegates RunAsync to it, so the test's buttons and progress are driven entirely by that view
 * model.
 */
using System.Threading;
using System.Threading.Tasks;
using BasicFertil.Core.ViewModel.Teste;
using Verion;
using Verion.Presentation.View;
using Verion.Presentation.View.UseCase;
using Verion.Validation;
using Xamarin.Forms.Xaml;

namespace BasicFertil.View.Teste
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TesteDeCalibracao : ContentPageComEntryEdit, PresenterBase<TesteDeCalibracaoViewModel, Void, Void>
    {
        public TesteDeCalibracao(TesteDeCalibracaoViewModel viewModel) : base(viewModel?.NavigationController)
        {
            // The null-conditional in the base call lets a null view model reach this check rather
            // than failing earlier.
            Requires.NotNull(viewModel, nameof(viewModel));
            BindingContext = ModeloApresentacao = viewModel;
            InitializeComponent();
        }

        public TesteDeCalibracaoViewModel ModeloApresentacao { get; }

        public void Dispose()
        {
        }

        string PresenterHandle.Title => Title;

        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
            => ModeloApresentacao.RunAsync(input, context, cancellationToken);
    }
}
