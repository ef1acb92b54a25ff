/*
 * Popup page whose view model serves as both XAML binding source and presenter; running is
 * delegated to the view model, and back presses or taps outside the popup go to the view model's
 * return method.
 */
using BasicFertil.Core.ViewModel;
using BasicFertil.Core.ViewModel.PopUp;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Verion;
using Verion.Presentation.View;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms.Xaml;

namespace BasicFertil.View.PopUp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TanqueRootOperacaoPopUp : PopUpPosicionavel, PresenterBase<TanqueRootOperacaoPopUpViewModel, Void, Void>
    {

        public TanqueRootOperacaoPopUp(TanqueRootOperacaoPopUpViewModel viewModel)
        {
            // Set before InitializeComponent so bindings created while the XAML loads already
            // resolve against the view model.
            this.BindingContext = this.ModeloApresentacao = viewModel;
            this.InitializeComponent();
        }

        public TanqueRootOperacaoPopUpViewModel ModeloApresentacao { get; }

        string PresenterHandle.Title => base.Title;

        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default) => this.ModeloApresentacao.RunAsync(input, context, cancellationToken);

        public void Dispose() { }

        protected override bool OnBackButtonPressed()
        {
            this.ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value, true);
            // Returning true marks the press handled, leaving the view model in charge of closing
            // the popup.
            return true;
        }

        protected override bool OnBackgroundClicked()
        {
            this.ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value, true);
            // Same handling as the back button, so an outside tap does not dismiss the popup
            // directly.
            return true;
        }
    }
}
