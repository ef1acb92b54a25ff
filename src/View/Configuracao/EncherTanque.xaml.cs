/*
 * A Xamarin.Forms page that binds its XAML to an EncherTanqueViewModel and hands each run request
 * to that view model, doing no work itself.
 */
using System.Threading;
using System.Threading.Tasks;
using Verion;
using Verion.Presentation.View;
using Verion.Presentation.View.UseCase;
using Verion.Validation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using BasicFertil.Core.ViewModel.Configuracao;
using Verion.Presentation.View.Layout.XamarinForms.Controls;

namespace BasicFertil.View.Configuracao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EncherTanque : ContentPageComEntryEdit, PresenterBase<EncherTanqueViewModel, Void, Void>
    {

        public EncherTanque(EncherTanqueViewModel viewModel)
            : base(viewModel?.NavigationController)
        {
            // When viewModel is null, the base constructor has already run with a null navigation
            // controller before this check.
            Requires.NotNull(viewModel, nameof(viewModel));

            // The binding context is set before InitializeComponent so the XAML bindings are
            // created against the view model.
            BindingContext = ModeloApresentacao = viewModel;

            InitializeComponent();
        }

        public EncherTanqueViewModel ModeloApresentacao { get; }

        public void Dispose()
        {
        }

        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
        {
            // The returned task is the view model's own.
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }
    }
}
