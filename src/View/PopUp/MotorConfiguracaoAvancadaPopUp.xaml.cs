/*
 * A positionable popup that hands all its behaviour to its view model. The constructor sets the
 * view model as both binding context and presenter model. RunAsync forwards to the view model.
 * Pressing back or tapping the background runs the view model's BtnVoltar command.
 */
using System.Threading;
using System.Threading.Tasks;
using BasicFertil.Core.ViewModel.PopUp;
using Rg.Plugins.Popup.Animations;
using Verion.Presentation.View;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms.Xaml;

namespace BasicFertil.View.PopUp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MotorConfiguracaoAvancadaPopUp : PopUpPosicionavel, PresenterBase<MotorConfiguracaoAvancadaPopUpViewModel, Verion.Void, Verion.Void>
    {
        public MotorConfiguracaoAvancadaPopUp(MotorConfiguracaoAvancadaPopUpViewModel viewModel)
        {
            // The binding context is set before InitializeComponent, so the XAML bindings have the
            // view model when they are created.
            BindingContext = ModeloApresentacao = viewModel;
            InitializeComponent();

        }

        public MotorConfiguracaoAvancadaPopUpViewModel ModeloApresentacao { get; }

        public Task<Verion.Void> RunAsync(Verion.Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
        {
            // The returned task is the view model's own, so the popup's run ends when the view
            // model's run ends.
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }

        public void Dispose()
        {
        }

        protected override bool OnBackButtonPressed()
        {
            // BtnVoltar runs with a null parameter, and then the base class decides whether the
            // back press is consumed.
            ModeloApresentacao.BtnVoltar.Execute(null);
            return base.OnBackButtonPressed();
        }

        protected override bool OnBackgroundClicked()
        {
            // A background tap closes the same way as the back button, so both exits run
            // BtnVoltar.
            ModeloApresentacao.BtnVoltar.Execute(null);
            return base.OnBackgroundClicked();
        }
    }
}
