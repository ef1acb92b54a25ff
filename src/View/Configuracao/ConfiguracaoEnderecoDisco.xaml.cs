/*
 * Page that presents its view model: the constructor makes the view model both the binding context
 * and the exposed model, and running the presenter hands input, context and cancellation straight
 * to that view model.
 */
using System.Threading;
using System.Threading.Tasks;
using Verion.Presentation.View.Layout.XamarinForms;
using Verion;
using BasicFertil.Core.ViewModel.Configuracao;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Verion.Presentation.View;
using Verion.Presentation.View.UseCase;

namespace BasicFertil.View.Configuracao;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ConfiguracaoEnderecoDisco : ContentPage, PresenterBase<ConfiguracaoEnderecoDiscoViewModel, Void, Void>
{
    public ConfiguracaoEnderecoDisco(ConfiguracaoEnderecoDiscoViewModel viewModel) 
    { 
        // Set before InitializeComponent so XAML bindings find the view model as soon as they are
        // built.
        BindingContext = ModeloApresentacao = viewModel;
        InitializeComponent();
    }
    public ConfiguracaoEnderecoDiscoViewModel ModeloApresentacao { get; }
    /// <summary>
    /// Supplies the page's own Title to the presenter contract.
    /// </summary>
    string PresenterHandle.Title => base.Title;
    public void Dispose()
    {
    }
    public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
    {
        // The returned task finishes when the view model's run does.
        return ModeloApresentacao.RunAsync(input, context, cancellationToken);
    }
}
