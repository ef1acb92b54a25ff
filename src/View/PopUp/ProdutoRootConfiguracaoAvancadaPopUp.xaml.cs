/*
 * A popup view that hands its work to its view model, which is both binding context and run
 * target; the back button and a background tap make the same view model call.
 */
using BasicFertil.Core.ViewModel.PopUp;
using System.Threading;
using System.Threading.Tasks;
using Verion;
using Verion.Presentation.View;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BasicFertil.View.PopUp
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ProdutoRootConfiguracaoAvancadaPopUp : PopUpPosicionavel,
		PresenterBase<ProdutoRootConfiguracaoAvancadaPopUpViewModel, Void, Void>
	{
        public ProdutoRootConfiguracaoAvancadaPopUp(ProdutoRootConfiguracaoAvancadaPopUpViewModel viewModel)
        {
            // Set before InitializeComponent so XAML bindings resolve against the view model as
            // the page loads.
            BindingContext = ModeloApresentacao = viewModel;
			InitializeComponent();
		}

        public ProdutoRootConfiguracaoAvancadaPopUpViewModel ModeloApresentacao { get; }

        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default) =>
            ModeloApresentacao.RunAsync(input, context, cancellationToken);
        public void Dispose() { }

        protected override bool OnBackButtonPressed() {
            // The returned task is not awaited; returning true marks the press handled, so the
            // base class skips its default handling.
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value, true);
            return true;
        }

        protected override bool OnBackgroundClicked()
        {
            // Handled the same way as the back button.
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value, true);
            return true;
        }

        /// <summary>
        /// Explicit interface member exposing the page's Title.
        /// </summary>
        string PresenterHandle.Title => base.Title;
    }
}
