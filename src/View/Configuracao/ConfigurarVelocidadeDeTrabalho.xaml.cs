/*
 * A page that shows the work-speed configuration view model. It binds itself to the view model,
 * delegates RunAsync to it, and holds nothing to dispose.
 */
using System.Threading;
using System.Threading.Tasks;
using BasicFertil.Core.ViewModel.Configuracao;
using Verion;
using Verion.Presentation.View;
using Verion.Presentation.View.UseCase;
using Verion.Validation;
using Xamarin.Forms.Xaml;

namespace BasicFertil.View.Configuracao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfigurarVelocidadeDeTrabalho : ContentPageComEntryEdit,
        PresenterBase<ConfigurarVelocidadeDeTrabalhoViewModel, Void, Void>
    {
        public ConfigurarVelocidadeDeTrabalho(ConfigurarVelocidadeDeTrabalhoViewModel viewModel)
            : base(viewModel?.NavigationController)
        {
            // The null-conditional in the base call lets a null view model reach this check
            // instead of failing while the base arguments are evaluated.
            Requires.NotNull(viewModel, nameof(viewModel));
            BindingContext = ModeloApresentacao = viewModel;
            InitializeComponent();
        }

        public ConfigurarVelocidadeDeTrabalhoViewModel ModeloApresentacao { get; }

        public void Dispose()
        {
        }

        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
            => ModeloApresentacao.RunAsync(input, context, cancellationToken);

        string PresenterHandle.Title => Title;
    }
}
