/*
 * Shows a positionable popup page bound to its view model, to which all presenter work is handed:
 * RunAsync passes straight to the view model, and both the hardware back button and a tap outside
 * the popup run the view model's BtnVoltar command before the base popup handling.
 */
using BasicFertil.Core.ViewModel.PopUp;
using Rg.Plugins.Popup.Pages;
using System;
using System.Threading;
using System.Threading.Tasks;
using Verion.Presentation.View;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms.Xaml;

namespace BasicFertil.View.PopUp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AvisoTesteCalibracaoPopUp : PopUpPosicionavel, PresenterBase<BasicFertil.Core.ViewModel.PopUp.AvisoTesteCalibracaoPopUpViewModel, Verion.Void, bool?>
    {
        public AvisoTesteCalibracaoPopUp(BasicFertil.Core.ViewModel.PopUp.AvisoTesteCalibracaoPopUpViewModel viewModel)
        {
            // The view model is set as BindingContext before InitializeComponent, so bindings
            // declared in the XAML resolve against it.
            this.BindingContext = ModeloApresentacao = viewModel;
            InitializeComponent();
        }

        public AvisoTesteCalibracaoPopUpViewModel ModeloApresentacao { get; }

        string PresenterHandle.Title => base.Title;

        public void Dispose()
        {

        }

        /// <summary>
        /// The nullable bool result comes entirely from the view model's own RunAsync.
        /// </summary>
        public Task<bool?> RunAsync(Verion.Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default) =>
            ModeloApresentacao.RunAsync(input, context, cancellationToken);

        protected override bool OnBackButtonPressed()
        {
            // The command runs with a null parameter; whether the popup then closes is decided by
            // the base return value.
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
