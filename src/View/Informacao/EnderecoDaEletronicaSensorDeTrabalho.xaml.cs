/*
 * Xamarin.Forms page for the work-sensor electronics address screen. The constructor binds the
 * injected view model, builds the XAML and passes the frame frmSensorEnderecoTrabalho to the
 * popup's AtualizarPosicao, while RunAsync hands the whole run to the view model.
 */
using BasicFertil.Core.ViewModel.Informacao;
using BasicFertil.View.PopUp;
using System;
using System.Threading;
using System.Threading.Tasks;
using Verion.Presentation.View;
using Verion.Presentation.View.UseCase;
using Verion.Validation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Void = Verion.Void;

namespace BasicFertil.View.Informacao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EnderecoDaEletronicaSensorDeTrabalho : ContentPage, IDisposable, PresenterBase<EnderecoDaEletronicaSensorDeTrabalhoViewModel, Void, Void>, PresenterHandle
    {

        #region Propriedades 

        public EnderecoDaEletronicaSensorDeTrabalhoViewModel ModeloApresentacao { get; }

        /// <summary>
        /// Explicit interface implementation, so PresenterHandle reads the page's own Title.
        /// </summary>
        string PresenterHandle.Title => base.Title;

        #endregion

        #region Construtores 

        public EnderecoDaEletronicaSensorDeTrabalho(EnderecoDaEletronicaSensorDeTrabalhoViewModel viewModel, SensorTrabalhoPopUp sensorTrabalhoPopUp)
        {
            Requires.NotNull(sensorTrabalhoPopUp, nameof(sensorTrabalhoPopUp));
            // Only the popup is null-checked; viewModel is assigned as given.
            BindingContext = ModeloApresentacao = viewModel;
            InitializeComponent();
            // Must follow InitializeComponent, which creates frmSensorEnderecoTrabalho; before
            // that call the field is null.
            sensorTrabalhoPopUp.AtualizarPosicao(frmSensorEnderecoTrabalho);
        }

        #endregion

        #region Liberar recursos 

        public void Dispose()
        {

        }

        #endregion

        #region Metodos publicos

        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
        {
            // The page passes input, context and token through unchanged, so completion and
            // cancellation come entirely from the view model's task.
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }

        #endregion

    }

}
