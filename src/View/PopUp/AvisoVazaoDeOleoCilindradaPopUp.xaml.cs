/*
 * A Xamarin.Forms positionable pop-up that serves as the presenter for its view model, which it
 * uses both as binding context and as the presentation model, and hands running to that model.
 * Closing it with the back button or a background tap first runs the view model's BtnVoltar
 * command and then the base handling.
 */
using System.Threading.Tasks;
using System.Threading;
using Verion;
using Verion.Presentation.View;
using Verion.Presentation.View.UseCase;
using BasicFertil.Core.ViewModel.PopUp;
using BasicFertil.Core.ViewModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BasicFertil.View.PopUp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class AvisoVazaoDeOleoCilindradaPopUp : PopUpPosicionavel, PresenterBase<AvisoVazaoDeOleoCilindradaPopUpViewModel, Void, Void>
    {
        public AvisoVazaoDeOleoCilindradaPopUp (AvisoVazaoDeOleoCilindradaPopUpViewModel viewModel)
		{
			// The view model is set before InitializeComponent, so bindings built from the XAML
			// already have their context.
			BindingContext = ModeloApresentacao = viewModel;
            InitializeComponent();
        }

        public void Dispose () {}

        public AvisoVazaoDeOleoCilindradaPopUpViewModel ModeloApresentacao { get; }

        /// <summary>
        /// Running the presenter returns the view model's own task, with the same input, context
        /// and token passed through unchanged.
        /// </summary>
        public Task<Void> RunAsync (Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default) =>
            ModeloApresentacao.RunAsync(input, context, cancellationToken);
        
        string PresenterHandle.Title => Title;

        protected override bool OnBackButtonPressed()
        {
            // BtnVoltar is executed with a null parameter, and its effects happen before the base
            // result is returned.
            ModeloApresentacao.BtnVoltar.Execute(null);
            return base.OnBackButtonPressed();
        }

        protected override bool OnBackgroundClicked()
        {
            ModeloApresentacao.BtnVoltar.Execute(null);
            return base.OnBackgroundClicked();
        }
    }
}
