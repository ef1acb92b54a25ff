/*
 * A compiled-XAML page that uses the injected view model both as the source for its bindings and
 * as the place where its run logic lives; running the page just forwards to that view model.
 */
using System.Threading;
using System.Threading.Tasks;
using BasicFertil.Conversor;
using BasicFertil.Core.ViewModel.Configuracao;
using BasicFertil.Traducao;
using Verion;
using Verion.Presentation.View;
using Verion.Presentation.View.Layout.XamarinForms.Controls;
using Verion.Presentation.View.Layout.XamarinForms.Controls.Figma.Cabecalhos;
using Verion.Presentation.View.Layout.XamarinForms.Pages.ListaSelecao;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BasicFertil.View.Configuracao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EstimarVazaoOleo : PresenterBase<EstimarVazaoOleoViewModel, Void, Void>
    {
        public EstimarVazaoOleo(EstimarVazaoOleoViewModel viewModel)
        {
            // Assigned before InitializeComponent so the XAML bindings have their source as soon
            // as they are created.
            BindingContext = ModeloApresentacao = viewModel;
            InitializeComponent();
        }

        public EstimarVazaoOleoViewModel ModeloApresentacao { get; }

        /// <summary>
        /// Explicit interface member that reports the page's own Title property.
        /// </summary>
        string PresenterHandle.Title => Title;

        /// <summary>
        /// Nothing is released here, including the view model.
        /// </summary>
        public void Dispose()
        {
        }

        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
        {
            // The input, context and token are passed through unchanged, so the page's task
            // finishes when the view model's task does.
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }
    }
}
