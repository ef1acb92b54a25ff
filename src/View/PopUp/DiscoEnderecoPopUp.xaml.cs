/*
 * Popup view that binds itself to its view model and hands the presenter run to that view model.
 * Back-button presses and background taps both run the view model's BtnVoltar command before the
 * base popup handling.
 */
using BasicFertil.Core.ViewModel.PopUp;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BasicFertil.View.PopUp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DiscoEnderecoPopUp : PopUpPosicionavel, Verion.Presentation.View.UseCase.PresenterBase<DiscoEnderecoPopUpViewModel, Verion.Void, Verion.Void>
    {
        ////Inicialização de componentes
        public DiscoEnderecoPopUp
        (
            DiscoEnderecoPopUpViewModel viewModel
        )
        : base()
        {
            // The same view model serves as both binding context and presenter model, and it is
            // assigned before InitializeComponent runs.
            this.BindingContext = this.ModeloApresentacao = viewModel;
            InitializeComponent();
        }

        #region FolhaDeTarefas

        //Modelo de apresentação D
        public DiscoEnderecoPopUpViewModel ModeloApresentacao
        {
            get;
        }

        string Verion.Presentation.View.PresenterHandle.Title => base.Title;

        public void Dispose()
        { }

        public Task<Verion.Void> RunAsync(Verion.Void input, Verion.Presentation.View.PresentationExecutionContext context, System.Threading.CancellationToken cancellationToken = default)
        {
            // The task's result comes entirely from the view model; input, context and
            // cancellation token pass through unchanged.
            return this.ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }

        protected override bool OnBackButtonPressed()
        {
            // The back command runs first and the base result is then returned, so closing by back
            // button or by background tap takes the same path.
            ModeloApresentacao.BtnVoltar.Execute(null);
            return base.OnBackButtonPressed();
        }

        protected override bool OnBackgroundClicked()
        {
            ModeloApresentacao.BtnVoltar.Execute(null);
            return base.OnBackgroundClicked();
        }


        #endregion
    }
}
