/*
 * Xamarin.Forms page for address configuration that binds itself to the injected view model and
 * hands the presenter's run call straight to it, keeping no logic of its own.
 */
using BasicFertil.Core.ViewModel.Configuracao;
using System;
using System.Threading;
using System.Threading.Tasks;
using Verion.Presentation.View;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Void = Verion.Void;

namespace BasicFertil.View.Configuracao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfiguracaoDeEndereco : PresenterBase<ConfiguracaoDeEnderecoViewModel, Void, Void>,
                                                  PresenterHandle
    {
        public ConfiguracaoDeEndereco(ConfiguracaoDeEnderecoViewModel viewModel)
        {
            // The binding context is set before the compiled XAML loads, so bindings resolve
            // against the view model as soon as elements are created.
            this.BindingContext = ModeloApresentacao = viewModel;

            InitializeComponent();
        }

        public ConfiguracaoDeEnderecoViewModel ModeloApresentacao { get; }
        /// <summary>
        /// Exposes the page's inherited Title through the explicit interface member.
        /// </summary>
        string PresenterHandle.Title => base.Title;

        public void Dispose()
        {
        }

        /// <summary>
        /// Passes input, context and token unchanged; the returned task is the view model's own.
        /// </summary>
        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
        {
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }

    }
}
