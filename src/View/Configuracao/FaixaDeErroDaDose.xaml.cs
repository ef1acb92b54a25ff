/*
 * A page whose XAML binds to the view model it receives; running it as a presenter just forwards
 * the input, context and cancellation token to that view model's RunAsync.
 */
using System.Threading;
using System.Threading.Tasks;
using BasicFertil.Core.ViewModel.Configuracao;
using Verion;
using Verion.Presentation.View;
using Verion.Presentation.View.UseCase;
using Verion.Validation;


namespace BasicFertil.View.Configuracao;

public partial class FaixaDeErroDaDose :
	ContentPageComEntryEdit,
	PresenterBase<FaixaDeErroDaDoseViewModel, Void, Void>
{
	public FaixaDeErroDaDose(FaixaDeErroDaDoseViewModel viewModel):base(viewModel?.NavigationController)
	{
		Requires.NotNull(viewModel, nameof(viewModel));
		// Set before InitializeComponent so the bindings built from the XAML find the view model
		// as their context.
		BindingContext = ModeloApresentacao = viewModel;
		InitializeComponent();
	}

	public FaixaDeErroDaDoseViewModel ModeloApresentacao { get; }

	public void Dispose()
	{
	}

	public Task<Void> RunAsync(Void input, PresentationExecutionContext context,  CancellationToken cancellationToken = default)
	{
		return ModeloApresentacao.RunAsync(input, context, cancellationToken);
	}
}
