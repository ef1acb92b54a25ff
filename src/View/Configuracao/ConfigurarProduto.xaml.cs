/*
 * A Xamarin.Forms product configuration page that binds to its view model and hands its run to
 * that view model. The constructor links the page to the view model's navigation controller, then
 * builds the XAML and fills the controller settings area.
 */
using Verion;
using Verion.Presentation.View;
using Verion.Presentation.View.Layout.XamarinForms.Controls;
using Verion.Presentation.View.UseCase;
using BasicFertil.Core.ViewModel.Configuracao;
using Verion.Validation;
using BasicFertil.SeletorDeTemplate;

using System.Linq;

namespace BasicFertil.View.Configuracao
{
    [Xamarin.Forms.Xaml.XamlCompilation(Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class ConfigurarProduto : ContentPageComEntryEdit, PresenterBase<ConfigurarProdutoViewModel, Void, Void>
    {
        /// <summary>
        /// The null-conditional lets a null view model get past base construction, so the check
        /// below can report it.
        /// </summary>
        public ConfigurarProduto(ConfigurarProdutoViewModel viewModel) : base(viewModel?.NavigationController)
        {
            Requires.NotNull(viewModel, nameof(viewModel));
            BindingContext = ModeloApresentacao = viewModel;
            InitializeComponent();
            // Must follow InitializeComponent, which creates the named XAML element
            // CaixaConfiguracoesDoControlador.
            CaixaConfiguracoesDoControlador.Content = CriarConfiguracoesDoControlador();
        }

        public ConfigurarProdutoViewModel ModeloApresentacao { get; }

        public void Dispose()
        {
        }

        /// <summary>
        /// Forwards input, context and cancellation unchanged to the view model.
        /// </summary>
        public System.Threading.Tasks.Task<Void> RunAsync(Void input, PresentationExecutionContext context, System.Threading.CancellationToken cancellationToken = default)
            => ModeloApresentacao.RunAsync(input, context, cancellationToken);
    }
}
