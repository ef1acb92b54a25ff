/*
 * Shows a positionable popup whose run is delegated to its view model, and sends both the hardware
 * back button and taps outside the popup through the view model's back command before the base
 * popup handles them.
 */
using Verion;
using Verion.Presentation.View; 
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using BasicFertil.Core.ViewModel.PopUp;
using System.Threading;
using System.Threading.Tasks;

namespace BasicFertil.View.PopUp
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CorteEnderecoPopUp: PopUpPosicionavel, PresenterBase<CorteEnderecoPopUpViewModel, Void, Void>
    {
        public CorteEnderecoPopUpViewModel ModeloApresentacao { get; }

        public CorteEnderecoPopUp (CorteEnderecoPopUpViewModel viewModel)
        {
            // The binding context is set before InitializeComponent so that bindings built from
            // the XAML resolve against the view model.
            BindingContext = ModeloApresentacao = viewModel;
			InitializeComponent ();
        }

        public Task<Void> RunAsync(
            Void input,
            PresentationExecutionContext context,
            CancellationToken cancellationToken = default)
        {
            // The page keeps no run state and returns the view model's task.
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }

		public void Dispose()
		{
        }

        protected override bool OnBackButtonPressed()
        {
            ModeloApresentacao.BtnVoltar.Execute(null);
            return base.OnBackButtonPressed();
        }

		protected override bool OnBackgroundClicked()
		{
            // Same command as the back button, so dismissing by tapping outside behaves the same.
            ModeloApresentacao.BtnVoltar.Execute(null);
            return base.OnBackgroundClicked();
		}

        string PresenterHandle.Title => Title; 
    }
}
