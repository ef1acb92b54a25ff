/*
 * A popup that hands its work to its view model, which is both binding context and presenter
 * model. The lifecycle run and both ways of dismissing the popup go to that view model.
 */
namespace BasicFertil.View.PopUp 
{ 
    using BasicFertil.Core.ViewModel.PopUp;
    using BasicFertil.Core.ViewModel;
    using Verion;
    using Verion.Presentation.View.Layout.XamarinForms.Controls; 
    using Verion.Presentation.View.UseCase;   //LifecycleStep, PresenterBase
    using Xamarin.Forms.Xaml;
 
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProdutoConfiguracaoAvancadaPopUp: PopUpPosicionavel,
        PresenterBase<ProdutoConfiguracaoAvancadaPopUpViewModel, Void, Void>
    { 
        public ProdutoConfiguracaoAvancadaPopUp(ProdutoConfiguracaoAvancadaPopUpViewModel viewModel) 
        { 
            // The view model is set before InitializeComponent, so bindings built from the XAML
            // already have their context.
            BindingContext = ModeloApresentacao = viewModel; 
            InitializeComponent(); 
        }

        public ProdutoConfiguracaoAvancadaPopUpViewModel ModeloApresentacao { get; }

        #region LifecycleStep 

        public void Dispose() { }

        public System.Threading.Tasks.Task<Void> RunAsync(Void input, Verion.Presentation.View.PresentationExecutionContext context,
            System.Threading.CancellationToken cancellationToken = default) =>
            ModeloApresentacao.RunAsync(input, context, cancellationToken);
        #endregion 

        protected override bool OnBackButtonPressed()
        {
           // Returning true marks the back press as handled, so the default back navigation does
           // not run.
           ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value, true);
            return true;
        }

        protected override bool OnBackgroundClicked()
        {
            // A tap outside the popup takes the same back path as the hardware back button.
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value, true);
            return true;
        }

    } 
} 
