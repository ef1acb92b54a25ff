/*
 * Compiled-XAML page that acts as a presenter for its view model. The constructor sets the view
 * model as the binding context before the XAML loads, and RunAsync hands the whole run to the view
 * model.
 */
using System;
using System.Threading.Tasks;

using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using BasicFertil.Conversor;
using BasicFertil.Core.ViewModel.Configuracao;
using BasicFertil.Traducao;

using Verion.Presentation.View;
using Verion.Presentation.View.Layout.XamarinForms.Controls;
using Verion.Presentation.View.Layout.XamarinForms.Controls.Figma.Cabecalhos;
using Verion.Presentation.View.UseCase;
using Verion.Validation;
using Void = Verion.Void;

namespace BasicFertil.View.Configuracao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfigurarTanqueProduto : ContentPageComEntryEdit,
        PresenterBase<ConfigurarTanqueProdutoViewModel, Void, Void>
    {
        /// <summary>
        /// The null-conditional lets a null view model reach the check below, instead of failing
        /// while the base-constructor argument is evaluated.
        /// </summary>
        public ConfigurarTanqueProduto(ConfigurarTanqueProdutoViewModel viewModel) : base(viewModel?.NavigationController)
        {
            Requires.NotNull(viewModel, nameof(viewModel));
            // This is set before InitializeComponent, so the XAML bindings resolve against the
            // view model as the controls are built.
            BindingContext = ModeloApresentacao = viewModel;

            InitializeComponent();
        }

        public ConfigurarTanqueProdutoViewModel ModeloApresentacao { get; }
        public void Dispose()
        {
        }

        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, System.Threading.CancellationToken cancellationToken = default)
        {
            // Input, context and cancellation pass through unchanged, and the view model's task is
            // returned as it is.
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }
    }
}
