using BasicFertil.Core.ViewModel.Avaliacao;
using System.Threading.Tasks;
using Verion;
using Verion.Presentation.View;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BasicFertil.View.Avaliacao
{
  /// <summary>
    /// Classe que representa View de AvaliarCalibracaoProduto.
    /// </summary>
    /// <seealso cref="Verion.Void" />
    /// <seealso cref="Verion.Void" />
    /// <seealso cref="Verion.Presentation.View.PresenterHandle" />
    /// <seealso cref="Xamarin.Forms.ContentPage" />
    /// <seealso cref="BasicFertil.Core.ViewModel.Avaliacao.AvaliarCalibracaoProdutoViewModel" />
    /// <seealso cref="Verion.Presentation.View.UseCase.PresenterBase{BasicFertil.Core.ViewModel.Avaliacao.AvaliarCalibracaoProdutoViewModel, Verion.Void, Verion.Void}" />
    /// <seealso cref="Verion.Presentation.View.UseCase.Presenter{Verion.Void, Verion.Void}" />
    /// <seealso cref="Verion.Presentation.View.UseCase.LifecycleStep{Verion.Void, Verion.Void}" />
    /// <seealso cref="System.IDisposable" />
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AvaliarCalibracaoProduto : ContentPage, PresenterBase<AvaliarCalibracaoProdutoViewModel, Void, Void>, PresenterHandle

    {
        /// <summary>
        /// BindingContext is set before InitializeComponent so the bindings in the page resolve
        /// against the view model as it loads.
        /// </summary>
        public AvaliarCalibracaoProduto(AvaliarCalibracaoProdutoViewModel viewModel)
        {
            this.BindingContext = ModeloApresentacao = viewModel;

            InitializeComponent();
        }

        #region PresenterBase Implementation
        /// <summary>Obtém o modelo de apresentação.</summary>
        /// <value>Modelo de apresentação.</value>
        public AvaliarCalibracaoProdutoViewModel ModeloApresentacao { get; }

        /// <summary>
        /// The page holds nothing of its own to release.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>Executa de forma assíncrona.</summary>
        /// <param name="input">Parametro de entrada do método.</param>
        /// <param name="context">Contexto de execução de Presenter.</param>
        /// <param name="cancellationToken">Token de cancelamento.</param>
        /// <returns>Resultado da operação.</returns>
        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, System.Threading.CancellationToken cancellationToken = default) => this.ModeloApresentacao.RunAsync(input, context, cancellationToken);
        #endregion
    }
}
