/*
 * A Xamarin.Forms page that takes its view model in the constructor, uses it as its binding
 * source, and hands each run to it, passing the input, context and cancellation token through
 * unchanged.
 */
using BasicFertil.Core.ViewModel.Configuracao;
using BasicFertil.Traducao;
using System;
using System.Threading;
using System.Threading.Tasks;
using Verion;
using Verion.Presentation.View;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BasicFertil.View.Configuracao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfiguracaoEnderecoSensorDeTrabalho : ContentPage, PresenterBase<ConfiguracaoEnderecoSensorDeTrabalhoViewModel, Verion.Void, Verion.Void>, PresenterHandle
    {
        public ConfiguracaoEnderecoSensorDeTrabalho(ConfiguracaoEnderecoSensorDeTrabalhoViewModel viewModel)
        {
            // The view model is set before InitializeComponent so that bindings declared in the
            // XAML can find it while the page is being built.
            BindingContext = ModeloApresentacao = viewModel;
            InitializeComponent();
        }

        // Propriedades
        public ConfiguracaoEnderecoSensorDeTrabalhoViewModel ModeloApresentacao { get; }

        public void Dispose()
        {
        }

        /// <summary>
        /// The page returns the view model's task as is, so the page's run finishes only when the
        /// view model's run does.
        /// </summary>
        public Task<Verion.Void> RunAsync(Verion.Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
        {
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }
    }
}
