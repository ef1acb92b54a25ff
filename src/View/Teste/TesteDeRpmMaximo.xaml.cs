/*
 * A page that shows the maximum-rpm test view model. The constructor makes that view model the
 * binding context, and RunAsync returns the view model's run, so closing the page follows the view
 * model finishing.
 */
using System.Threading;
using System.Threading.Tasks;
using BasicFertil.Core.ViewModel.Teste;
using Verion;
using Verion.Presentation.View;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms.Xaml;

namespace BasicFertil.View.Teste
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TesteDeRpmMaximo : PresenterBase<TesteDeRpmMaximoViewModel, Void, Void>
    {
        public TesteDeRpmMaximo(TesteDeRpmMaximoViewModel viewModel)
        {
            BindingContext = ModeloApresentacao = viewModel;
            InitializeComponent();
        }

        public TesteDeRpmMaximoViewModel ModeloApresentacao { get; }

        public void Dispose()
        {
        }

        string PresenterHandle.Title => Title;

        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
            => ModeloApresentacao.RunAsync(input, context, cancellationToken);
    }
}
