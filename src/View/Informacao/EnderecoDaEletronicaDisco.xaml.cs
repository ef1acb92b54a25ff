/*
 * Presents a view model as a Xamarin.Forms page: the constructor binds the page to the view model
 * and hands a frame from the XAML to a pop-up, while running the presenter passes input, context
 * and cancellation straight through to the view model's RunAsync.
 */
using System.Threading;
using System.Threading.Tasks;
using BasicFertil.Conversor;
using BasicFertil.Core.ViewModel.Informacao;
using BasicFertil.View.PopUp;
using Verion;
using Verion.Validation;
using Verion.Presentation.View;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BasicFertil.View.Informacao
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class EnderecoDaEletronicaDisco : ContentPage, PresenterBase<EnderecoDaEletronicaDiscoViewModel, Void, Void>
	{
        public EnderecoDaEletronicaDisco(EnderecoDaEletronicaDiscoViewModel viewModel, DiscoEnderecoPopUp discoEnderecoPopUp)
        {
            Requires.NotNull(discoEnderecoPopUp, nameof(discoEnderecoPopUp));
            BindingContext = ModeloApresentacao = viewModel;

            InitializeComponent();
            // This must come after InitializeComponent, which assigns the frmDiscoEndereco field
            // from the XAML; before that call the field is still null.
            discoEnderecoPopUp.AtualizarPosicao(frmDiscoEndereco);
        }

        public EnderecoDaEletronicaDiscoViewModel ModeloApresentacao { get; }
        /// <summary>
        /// The presenter's title is the page's own Title, exposed through an explicit interface
        /// member.
        /// </summary>
        string PresenterHandle.Title => base.Title; 

        public void Dispose() {}

        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default) 
            => ModeloApresentacao.RunAsync(input, context, cancellationToken);
    }
}
