/*
 * A Xamarin.Forms positionable pop-up that shows a MotorRootPopUpViewModel. The constructor binds
 * the view model, RunAsync hands the run to it unchanged, and both the back button and a
 * background tap run its BtnVoltar command before the base handling.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Verion.Presentation.View;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using BasicFertil.Core.ViewModel.PopUp;
using Void = Verion.Void;

namespace BasicFertil.View.PopUp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MotorRootPopUp : PopUpPosicionavel, PresenterBase<MotorRootPopUpViewModel, Void, Void>, IDisposable
    {
        public MotorRootPopUp(MotorRootPopUpViewModel viewModel)
        {
            // Setting the binding context before InitializeComponent lets XAML bindings resolve
            // against the view model as they are created.
            base.BindingContext = ModeloApresentacao = viewModel;
            InitializeComponent();
        }

        public MotorRootPopUpViewModel ModeloApresentacao { get; }

        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default) => ModeloApresentacao.RunAsync(input, context, cancellationToken);

        #region IDispose Support

        public void Dispose() { }

        #endregion

        #region Override Methods

        protected override bool OnBackButtonPressed()
        {
            // The command runs with a null parameter. The base class still decides whether the
            // press is consumed.
            ModeloApresentacao.BtnVoltar.Execute(null);

            return base.OnBackButtonPressed();
        }

        protected override bool OnBackgroundClicked()
        {
            // Background taps follow the same path as the back button.
            ModeloApresentacao.BtnVoltar.Execute(null);

            return base.OnBackgroundClicked();
        }

        #endregion
    }
}
