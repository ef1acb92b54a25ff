/*
 * Shows a popup whose view model serves as both its binding context and the presenter that does
 * the work. The back button and a tap on the background both hand off to the view model's back
 * navigation. RunAsync passes the whole run to the view model.
 */
using BasicFertil.Conversor;
using BasicFertil.Core.ViewModel.PopUp;
using Rg.Plugins.Popup.Animations;
using Rg.Plugins.Popup.Enums;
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
    public partial class SistemaPopUp : PopUpPosicionavel,
                                        PresenterBase<SistemaPopUpViewModel, Void, Void>
    {
        public SistemaPopUp(SistemaPopUpViewModel viewModel)
        {
            // The view model is assigned before InitializeComponent, so the bindings created from
            // the XAML already have their data source.
            BindingContext = ModeloApresentacao = viewModel;

            InitializeComponent();
        }

        public SistemaPopUpViewModel ModeloApresentacao { get; }

        string PresenterHandle.Title => base.Title;

        protected override bool OnBackButtonPressed()
        {
            // The call is not awaited. Returning true tells Xamarin.Forms that the back press was
            // handled.
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value, true);
            return true;
        }

        protected override bool OnBackgroundClicked()
        {
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value, true);
            return true;
        }

        public void Dispose() { }

        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
        {
            // The returned task is the view model's own task, so the caller waits for the view
            // model's result and cancellation.
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }
    }
}
