/*
 * Shows a Xamarin.Forms popup whose bindings and presenter behaviour both come from the view model
 * passed in. Running the presenter hands the work to that view model, and pressing back or tapping
 * outside the popup both run the view model's back command first.
 */
using BasicFertil.Core.ViewModel;
using BasicFertil.Core.ViewModel.PopUp;
using Verion;
using Verion.Presentation.View;
using Verion.Presentation.View.UseCase;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms.Xaml;
using Xamarin.Forms;
using PropertyChanged;
using System.Diagnostics.CodeAnalysis;

namespace BasicFertil.View.PopUp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AvisoVazaoDeOleoValorRpmPopUp : PopUpPosicionavel, PresenterBase<AvisoVazaoDeOleoValorRpmPopUpViewModel, Void, Void>, Presenter<Void, Void> 
    {
        public AvisoVazaoDeOleoValorRpmPopUp(AvisoVazaoDeOleoValorRpmPopUpViewModel viewModel)
        {
            // The binding context is set before InitializeComponent, so bindings built from the
            // XAML resolve against the view model straight away.
            BindingContext = ModeloApresentacao = viewModel;
            InitializeComponent();
        }

        public AvisoVazaoDeOleoValorRpmPopUpViewModel ModeloApresentacao { get; }

        public void Dispose()
        {

        }

        public Task<Void> RunAsync(Void input, Verion.Presentation.View.PresentationExecutionContext context, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The returned task comes entirely from the view model, including how it handles
            // cancellation.
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }

        protected override bool OnBackButtonPressed()
        {
            // The back command runs first, and the base result then decides whether the press is
            // consumed.
            ModeloApresentacao.BtnVoltar.Execute(null);

            return base.OnBackButtonPressed();
        }


        protected override bool OnBackgroundClicked()
        {
            // A background tap goes through the same back command, so both ways of leaving share
            // one path.
            ModeloApresentacao.BtnVoltar.Execute(null);

            return base.OnBackgroundClicked();
        }

        #region PresenterHandle implementation
        [SuppressMessage("Style", "IDE0040:Adicionar modificadores de acessibilidade", Justification = "<Pendente>")]
        string PresenterHandle.Title
        {
            // This explicit interface member exposes the page's own Title as the presenter title.
            get => base.Title;
        }
        #endregion
    }    
}
