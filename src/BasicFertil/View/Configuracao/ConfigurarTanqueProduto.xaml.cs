using System;
using System.Threading.Tasks;

using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using BasicFertil.Conversor;
using BasicFertil.Core.ViewModel.Configuracao;
using BasicFertil.Traducao;

using Solribex.Presentation.View;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Solribex.Presentation.View.Layout.XamarinForms.Controls.Figma.Cabecalhos;
using Solribex.Presentation.View.UseCase;
using Solribex.Validation;
using Void = Solribex.Void;

namespace BasicFertil.View.Configuracao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfigurarTanqueProduto : ContentPageComEntryEdit,
        PresenterBase<ConfigurarTanqueProdutoViewModel, Void, Void>
    {
        public ConfigurarTanqueProduto(ConfigurarTanqueProdutoViewModel viewModel) : base(viewModel?.NavigationController)
        {
            Requires.NotNull(viewModel, nameof(viewModel));
            BindingContext = ModeloApresentacao = viewModel;

            InitializeComponent();
        }

        public ConfigurarTanqueProdutoViewModel ModeloApresentacao { get; }
        public void Dispose()
        {
        }

        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, System.Threading.CancellationToken cancellationToken = default)
        {
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }
    }
}
