/*
 * A pop-up view whose whole run is handed to its view model: RunAsync awaits the view model's
 * RunAsync and returns its nullable bool. Both the back button and a tap outside the pop-up first
 * execute the view model's BtnVoltar command, then fall through to the base handling.
 */
using BasicFertil.Core.ViewModel;
using BasicFertil.Core.ViewModel.PopUp;
using System;
using System.Threading;
using System.Threading.Tasks;
using Verion.Presentation.View;
using Verion.Presentation.View.Layout.XamarinForms.Controls;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BasicFertil.View.PopUp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AvisoTesteDePesoPopUp : PopUpPosicionavel, 
        PresenterBase<AvisoTesteDePesoPopUpViewModel, Verion.Void, bool?>
    {
        public AvisoTesteDePesoPopUp(AvisoTesteDePesoPopUpViewModel viewModel)
        {
            // Set before InitializeComponent, so the bindings declared in XAML resolve against
            // this view model as soon as they are built.
            this.BindingContext = ModeloApresentacao = viewModel;
            InitializeComponent();
        }

        public AvisoTesteDePesoPopUpViewModel ModeloApresentacao { get; }

        public void Dispose() { }

        public Task<bool?> RunAsync(Verion.Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default) 
            => ModeloApresentacao.RunAsync(input, context, cancellationToken);

        protected override bool OnBackButtonPressed()
        {
            // Same command with a null parameter as a background tap; whether the back press is
            // consumed is left to the base class.
            this.ModeloApresentacao.BtnVoltar.Execute(null);
            return base.OnBackButtonPressed();
        }

        protected override bool OnBackgroundClicked()
        {
            this.ModeloApresentacao.BtnVoltar.Execute(null);
            return base.OnBackgroundClicked();
        }
    }
}
