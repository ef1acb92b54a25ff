/*
 * Puts a view model on screen as a page: the constructor stores it as both binding context and
 * property, and RunAsync forwards the run to it.
 */
using System.Threading;
using System.Threading.Tasks;
using Verion;
using Verion.Presentation.View;
using Verion.Presentation.View.UseCase;
using Verion.Validation;
using BasicFertil.Core.ViewModel.Configuracao;
using Xamarin.Forms.Xaml;

namespace BasicFertil.View.Configuracao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InerciaDoCorteDeSecao
        : ContentPageComEntryEdit, 
        PresenterBase<InerciaDoCorteDeSecaoViewModel, Void, Void>
    {

        /// <summary>
        /// The null-conditional lets a null view model reach the Requires check instead of failing
        /// while the base call's argument is built.
        /// </summary>
        public InerciaDoCorteDeSecao(InerciaDoCorteDeSecaoViewModel viewModel)
            : base(viewModel?.NavigationController)
        {
            Requires.NotNull(viewModel, nameof(viewModel));
            // Set before InitializeComponent so the bindings it creates already have the view
            // model as their source.
            BindingContext = ModeloApresentacao = viewModel;
            InitializeComponent();
        }

        public InerciaDoCorteDeSecaoViewModel ModeloApresentacao { get; }

        /// <summary>
        /// Releases nothing; the view model is not disposed here.
        /// </summary>
        public void Dispose()
        {
        }

        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
        {
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }

        /// <summary>
        /// Explicit interface member that reports the page's own Title as the presenter title.
        /// </summary>
        string PresenterHandle.Title => Title;
    }
}
