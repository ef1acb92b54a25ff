/*
 * Shows a positionable popup whose result comes entirely from its view model: running it forwards
 * the input, context and cancellation token to the view model and returns its nullable bool.
 * Back-button presses and background taps both run the view model's BtnVoltar command before the
 * base popup handling.
 */
using System.Threading;
using System.Threading.Tasks;
using Verion.Presentation.View;
using Verion.Presentation.View.UseCase;
using BasicFertil.Core.ViewModel.PopUp;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Verion;
using Void = Verion.Void;

namespace BasicFertil.View.PopUp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AvisoTesteRpmPopUp : PopUpPosicionavel, PresenterBase<AvisoTesteRpmPopUpViewModel, Void, bool?>, PresenterHandle
    {
        public AvisoTesteRpmPopUp(AvisoTesteRpmPopUpViewModel viewModel)
        {
            // The view model is set as binding context before InitializeComponent, so bindings
            // built from the XAML resolve against it.
            BindingContext = ModeloApresentacao = viewModel;
            InitializeComponent();
        }
        
        public AvisoTesteRpmPopUpViewModel ModeloApresentacao { get; }

        public void Dispose() { }

        public Task<bool?> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
        {
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }

        protected override bool OnBackButtonPressed()
        {
            ModeloApresentacao.BtnVoltar.Execute(null);
            // The base handler still decides whether the press is consumed.
            return base.OnBackButtonPressed();
        }

        protected override bool OnBackgroundClicked()
        {
            ModeloApresentacao.BtnVoltar.Execute(null);
            return base.OnBackgroundClicked();
        }
    }
}
