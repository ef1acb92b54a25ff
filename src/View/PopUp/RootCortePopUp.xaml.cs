/*
 * A popup that passes its work to its view model. It runs the model through RunAsync, and it sends
 * both the hardware back button and a tap on the background to the same model call.
 */
using System.Threading;
using System.Threading.Tasks;
using BasicFertil.Core.ViewModel.PopUp;
using Verion;
using Verion.Presentation.View;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BasicFertil.View.PopUp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RootCortePopUp : PopUpPosicionavel, PresenterBase<RootCortePopUpViewModel, Void, Void>
    {
        public RootCortePopUp(RootCortePopUpViewModel viewModel)
        {
            // The view model becomes the binding context before InitializeComponent, so the XAML
            // bindings find it when they are created.
            this.BindingContext = ModeloApresentacao = viewModel;

            this.InitializeComponent();
        }

        public RootCortePopUpViewModel ModeloApresentacao { get; }

        public Task<Void> RunAsync(Void input,
            PresentationExecutionContext context,
            CancellationToken cancellationToken = default)
        {
            return this.ModeloApresentacao.RunAsync(input, context,
                cancellationToken);
        }

        public void Dispose()
        {
        }

        protected override bool OnBackButtonPressed()
        {
            this.ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value, true);
            // Returning true marks the back press as handled, so the default behaviour does not
            // run and the view model decides how the popup closes.
            return true;
        }

        protected override bool OnBackgroundClicked()
        {
            // A tap outside the popup takes the same path as the back button.
            this.ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value, true);
            return true;
        }

        /// <summary>
        /// The explicit interface member gives PresenterHandle the page's own Title.
        /// </summary>
        string PresenterHandle.Title => base.Title;
    }
}
