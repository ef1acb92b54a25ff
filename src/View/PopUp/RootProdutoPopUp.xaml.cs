/*
 * Hosts a popup page that hands its run and its dismissal, by back button or background click, to
 * its view model.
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
    public partial class RootProdutoPopUp :
        PopUpPosicionavel,
        PresenterBase<RootProdutoPopUpViewModel, Void, Void>
    {
        public RootProdutoPopUp(RootProdutoPopUpViewModel viewModel) : base()
        {
            // The view model is set as binding context before InitializeComponent, so the XAML
            // bindings resolve against it from the start.
            BindingContext = ModeloApresentacao = viewModel;
            InitializeComponent();
        }

        /// <summary>
        /// Explicit interface member that exposes the page title as the presenter title.
        /// </summary>
        string PresenterHandle.Title => base.Title;

        public RootProdutoPopUpViewModel ModeloApresentacao { get; }

        public void Dispose()
        {
        }

        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
        {
            // The popup's result is whatever task the view model returns.
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true marks the back press as handled, so the view model's call does the
            // dismissal.
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value, true);
            return true;
        }

        protected override bool OnBackgroundClicked()
        {
            // A background click is routed to the same view model call as the back button.
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value, true);
            return true;
        }
    }
}
