/*
 * Shows a popup page bound to a ControladorRootPopUpViewModel, which does the work. Back-button
 * presses and background taps both run the view model's BtnVoltar command, and RunAsync hands the
 * whole run to the view model.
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
    public partial class ControladorRootPopUp : PopUpPosicionavel, PresenterBase<ControladorRootPopUpViewModel, Void, Void>
    {
        public ControladorRootPopUp(ControladorRootPopUpViewModel viewModel)
        {
            // The same instance serves as binding context and as ModeloApresentacao, so XAML
            // bindings and the handlers below use one view model.
            BindingContext = ModeloApresentacao = viewModel;
            InitializeComponent();
        }

        public ControladorRootPopUpViewModel ModeloApresentacao { get; }

        string PresenterHandle.Title => base.Title;

        #region Runtimes
        /// <summary>
        /// The view model's back command runs first, then the base handling decides the return
        /// value.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            ModeloApresentacao.BtnVoltar.Execute(null);
            return base.OnBackButtonPressed();
        }

        protected override bool OnBackgroundClicked()
        {
            ModeloApresentacao.BtnVoltar.Execute(null);
            return base.OnBackgroundClicked();
        }

        public void Dispose() { }

        /// <summary>
        /// The popup's result is whatever the view model's RunAsync produces. Input, context and
        /// cancellation token pass through unchanged.
        /// </summary>
        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
        => ModeloApresentacao.RunAsync(input, context, cancellationToken);
        #endregion
    }
}
