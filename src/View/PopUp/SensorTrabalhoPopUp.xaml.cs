/*
 * Popup page that delegates to its sensor-work view model: the constructor makes it both binding
 * context and presenter model, RunAsync forwards to it, and back-button presses and background
 * taps both call its back-return method.
 */
using BasicFertil.Core.ViewModel.PopUp;
using Verion;
using Verion.Presentation.View;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms.Xaml;

namespace BasicFertil.View.PopUp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SensorTrabalhoPopUp : PopUpPosicionavel, PresenterBase<SensorDeTrabalhoPopUpViewModel, Void, Void>, PresenterHandle
    {
        public SensorTrabalhoPopUp(SensorDeTrabalhoPopUpViewModel viewModel)
        {
            // Set before InitializeComponent so XAML bindings resolve against the view model as
            // they load.
            BindingContext = ModeloApresentacao = viewModel;

            InitializeComponent();
        }

        public SensorDeTrabalhoPopUpViewModel ModeloApresentacao { get; }

        string PresenterHandle.Title => Title;

        public void Dispose()
        {
        }

        public System.Threading.Tasks.Task<Void> RunAsync(
            Void input, PresentationExecutionContext context, System.Threading.CancellationToken cancellationToken = default)
            => ModeloApresentacao.RunAsync(input, context, cancellationToken);

        protected override bool OnBackButtonPressed()
        {
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value,true);

            // Returning true marks the press handled, so the page's default back navigation does
            // not run.
            return true;
        }

        protected override bool OnBackgroundClicked()
        {
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value, true);

            // Returning true keeps the popup's default close-on-tap from running alongside the
            // view model's return.
            return true;
        }
    }
}
