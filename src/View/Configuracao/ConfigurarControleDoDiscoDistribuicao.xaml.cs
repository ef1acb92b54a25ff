/*
 * A Xamarin.Forms page presents its configuration view model: the constructor makes the view model
 * both its binding context and ModeloApresentacao before loading the XAML. RunAsync hands
 * execution to that view model.
 */
namespace BasicFertil.View.Configuracao
{
    using BasicFertil.Core.ViewModel.Configuracao;
    using Verion.Presentation.View;
    using Verion.Presentation.View.UseCase;
    using Verion.Validation;
    using Xamarin.Forms.Xaml;
    using Void = Verion.Void;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfigurarControleDoDiscoDistribuicao : ContentPageComEntryEdit, PresenterBase<ConfigurarControleDoDiscoDistribuicaoViewModel, Void, Void>
    {
        /// <summary>
        /// The null-conditional lets a null viewModel reach the base constructor, which runs before
        /// the NotNull check below.
        /// </summary>
        public ConfigurarControleDoDiscoDistribuicao(ConfigurarControleDoDiscoDistribuicaoViewModel viewModel) : base(viewModel?.NavigationController)
        {
            Requires.NotNull(viewModel, nameof(viewModel));

            // This is set before InitializeComponent, so XAML bindings already have their context
            // when components load.
            this.BindingContext = this.ModeloApresentacao = viewModel;

            this.InitializeComponent();
        }

        public ConfigurarControleDoDiscoDistribuicaoViewModel ModeloApresentacao { get; }

        /// <summary>
        /// Dispose releases nothing, not even the view model.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// The result and cancellation come entirely from the view model's RunAsync.
        /// </summary>
        public System.Threading.Tasks.Task<Void> RunAsync(Void input, PresentationExecutionContext context, System.Threading.CancellationToken cancellationToken = default)
        {
            return this.ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }
    }
}
