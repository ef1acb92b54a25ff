/*
 * A page that shows the GPS information view model. The constructor makes that view model the
 * binding context, and RunAsync returns the view model's own run, so the page ends when the view
 * model finishes.
 */
using System.Threading;
using System.Threading.Tasks;
using BasicFertil.Core.ViewModel.Informacao;
using Verion;
using Verion.Presentation.View;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms.Xaml;

namespace BasicFertil.View.Informacao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InformacaoDoGps : PresenterBase<InformacaoDoGpsViewModel, Void, Void>
    {
        public InformacaoDoGps(InformacaoDoGpsViewModel viewModel)
        {
            BindingContext = ModeloApresentacao = viewModel;
            InitializeComponent();
        }

        public InformacaoDoGpsViewModel ModeloApresentacao { get; }

        string PresenterHandle.Title => Title;

        public void Dispose()
        {
        }

        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
            => ModeloApresentacao.RunAsync(input, context, cancellationToken);
    }
}
