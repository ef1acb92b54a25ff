/*
 * Page that wraps a view model: the constructor passes the view model's navigation controller to
 * the base page and binds the page to the view model before the XAML loads, and RunAsync hands the
 * whole run to the view model, so the page adds no logic of its own.
 */
using System.Threading;
using System.Threading.Tasks;
using BasicFertil.Core.ViewModel;
using BasicFertil.Core.ViewModel.Configuracao;
using Verion;
using Verion.Presentation.View;
using Verion.Presentation.View.Layout.XamarinForms.Controls;
using Verion.Presentation.View.Layout.XamarinForms.Controls.Figma.Cabecalhos;
using Verion.Presentation.View.UseCase;
using Verion.Validation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BasicFertil.View.Configuracao
{
    [PropertyChanged.DoNotNotify]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfiguracaoDePulsos : ContentPageComEntryEdit, PresenterBase<ConfiguracaoDePulsosViewModel, Void, Void>
    {
        /// <summary>
        /// The null-conditional access keeps the base-call argument from throwing when viewModel is
        /// null.
        /// </summary>
        public ConfiguracaoDePulsos(ConfiguracaoDePulsosViewModel viewModel)
            : base(viewModel?.NavigationController)
        {
            Requires.NotNull(viewModel, nameof(viewModel));

             // The binding context is set before InitializeComponent, so XAML bindings resolve
             // against the view model as they are created.
             BindingContext = ModeloApresentacao = viewModel;

            InitializeComponent();
        }

        public ConfiguracaoDePulsosViewModel ModeloApresentacao { get; }

        /// <summary>
        /// Explicit interface member exposing the page's own Title.
        /// </summary>
        string Verion.Presentation.View.PresenterHandle.Title => base.Title;

        /**<inheritdoc/>*/
        public void Dispose()
        {
        }

        /**<inheritdoc/>*/
        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
        {
            // The result and cancellation behaviour come entirely from the view model.
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }
    }
}
