/*
 * Popup page that hands its run, back-button and background-tap handling to one view model, which
 * is also its binding context.
 */
using BasicFertil.Core.ViewModel.PopUp;
using Verion;
using System.Threading;
using System.Threading.Tasks;
using Verion.Presentation.View;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Rg.Plugins.Popup.Extensions;

namespace BasicFertil.View.PopUp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AvisoDeSensorTrabalhoPopUp :
        PopUpPosicionavel,
        PresenterBase<AvisoDeSensorTrabalhoPopUpViewModel, Void, Void>,
        PresenterHandle
    {
        public AvisoDeSensorTrabalhoPopUpViewModel ModeloApresentacao { get; }
        /// <summary>
        /// The popup's result is whatever task the view model's run returns.
        /// </summary>
        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default) => ModeloApresentacao.RunAsync(input, context, cancellationToken);

        public AvisoDeSensorTrabalhoPopUp(AvisoDeSensorTrabalhoPopUpViewModel viewModel)
        {
            InitializeComponent();
            ModeloApresentacao = viewModel;
            BindingContext = viewModel;
        }

        public void Dispose()
        {
        }

        protected override bool OnBackButtonPressed()
        {
            // The view model's return call is started but not awaited, so the handler returns true
            // before that call finishes.
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value, true);
            return true;
        }

        protected override bool OnBackgroundClicked()
        {
            // Taps outside the popup get the same handling as the back button.
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value, true);
            return true;
		}

        /// <summary>
        /// Exposes the page's own Title through the handle interface.
        /// </summary>
        string PresenterHandle.Title => base.Title;
    }
}
