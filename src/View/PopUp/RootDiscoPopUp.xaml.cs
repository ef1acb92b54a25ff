/*
 * Popup view that hands all of its work to its view model: running the presenter is forwarded to
 * the model's RunAsync, and both the hardware back button and taps outside the popup call the
 * model's back method.
 */
using System.Threading;
using System.Threading.Tasks;
using BasicFertil.Core.ViewModel.PopUp;
using Rg.Plugins.Popup.Contracts;
using Verion;
using Verion.Presentation.View;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms.Xaml;

namespace BasicFertil.View.PopUp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RootDiscoPopUp : PopUpPosicionavel, PresenterBase<RootDiscoPopUpViewModel, Void, Void>
    {
        public RootDiscoPopUp(RootDiscoPopUpViewModel viewModel)
        {
            // One instance is both the XAML binding source and the presenter's model, so the
            // handlers below act on the state the view shows.
            BindingContext = ModeloApresentacao = viewModel;
            InitializeComponent();
        }

        public RootDiscoPopUpViewModel ModeloApresentacao { get; }

        string PresenterHandle.Title => Title;

        public void Dispose()
        {
        }

        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
            => ModeloApresentacao.RunAsync(input, context, cancellationToken);

        protected override bool OnBackButtonPressed()
        {
            // Returning true marks the press as handled, so closing is left to the view model.
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value, true);
            return true;
        }

        protected override bool OnBackgroundClicked()
        {
            // Background taps take the same path as the back button.
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value, true);
            return true;
        }
    }
}
