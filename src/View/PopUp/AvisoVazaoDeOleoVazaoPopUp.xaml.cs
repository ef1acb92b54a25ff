/*
 * Shows a popup page whose behaviour lives in its view model: running the popup awaits the view
 * model's RunAsync. Pressing back or tapping outside the popup both trigger the view model's back
 * command first.
 */
using BasicFertil.Core.ViewModel.PopUp;
using Verion;
using Verion.Presentation.View;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BasicFertil.View.PopUp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AvisoVazaoDeOleoVazaoPopUp : PopUpPosicionavel, PresenterBase<AvisoVazaoDeOleoVazaoPopUpViewModel, Void, Void>
    {
        public AvisoVazaoDeOleoVazaoPopUp(AvisoVazaoDeOleoVazaoPopUpViewModel viewModel)
        {
            // Both are set before InitializeComponent so the XAML bindings resolve against the
            // view model from the start.
            BindingContext = ModeloApresentacao = viewModel;

            InitializeComponent();
        }

        //Attributes
        public AvisoVazaoDeOleoVazaoPopUpViewModel ModeloApresentacao { get; }

        public void Dispose()
        {
        }

        public System.Threading.Tasks.Task<Void> RunAsync(Void input, PresentationExecutionContext context, System.Threading.CancellationToken cancellationToken = default)
        {
            // The returned task finishes exactly when the view model's run does.
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }

        protected override bool OnBackButtonPressed()
        {
            // The command runs first, but the base result still decides whether the press is
            // handled.
            ModeloApresentacao.BtnVoltar.Execute(null);
            return base.OnBackButtonPressed();
        }

        protected override bool OnBackgroundClicked()
        {
            ModeloApresentacao.BtnVoltar.Execute(null);
            return base.OnBackgroundClicked();
        }

        /// <summary>
        /// Explicit implementation that exposes the page's own Title.
        /// </summary>
        string PresenterHandle.Title
        {
            get => Title;
        }
    }
}
