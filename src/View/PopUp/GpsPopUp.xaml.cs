/*
 * A popup view that binds its XAML to a GpsPopUpViewModel and hands both execution and dismissal
 * to it. RunAsync runs the view model's flow, and the hardware back button and background taps
 * both go through the same view-model return call.
 */
namespace BasicFertil.View.PopUp {
    using System.Threading;
    using System.Threading.Tasks;
    using BasicFertil.Core.ViewModel.PopUp;
    using Verion;
    using Verion.Presentation.View;
    using Verion.Presentation.View.UseCase;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GpsPopUp :
        PopUpPosicionavel,
        PresenterBase<GpsPopUpViewModel, Void, Void>
    {
        public GpsPopUp(GpsPopUpViewModel viewModel)
        {
            // One instance serves as both binding source and presenter model, and it is set before
            // the XAML loads.
            this.BindingContext = this.ModeloApresentacao = viewModel;
            this.InitializeComponent();
        }

        public GpsPopUpViewModel ModeloApresentacao { get; }

        public void Dispose()
        {
        }

        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
            => this.ModeloApresentacao.RunAsync(input, context, cancellationToken);

        protected override bool OnBackButtonPressed()
        {
            // The call is not awaited. Returning true marks the press as handled, so the default
            // back behaviour does not run.
            this.ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value, true);
            return true;
        }

        protected override bool OnBackgroundClicked()
        {
            // A tap outside the popup follows the same path as the back button.
            this.ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value, true);
            return true;
        }
    }
}
