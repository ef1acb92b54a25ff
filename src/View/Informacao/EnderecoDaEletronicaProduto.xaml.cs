/*
 * A Xamarin.Forms page that binds to its view model, builds its component templates in C# before
 * the XAML loads, and hands its whole run to the view model. Taps on an electronic address or a
 * cut address move the matching popup to the tapped element.
 */
using BasicFertil.Core.ViewModel.Informacao;
using BasicFertil.View.PopUp;
using System;
using System.Threading;
using System.Threading.Tasks;
using Verion;
using Verion.Presentation.View;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Void = Verion.Void;

namespace BasicFertil.View.Informacao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EnderecoDaEletronicaProduto : ContentPage, 
        PresenterBase<EnderecoDaEletronicaProdutoViewModel, Void, Void>
        
    {
        public EnderecoDaEletronicaProduto(EnderecoDaEletronicaProdutoViewModel viewModel, 
            MotorConfiguracaoAvancadaPopUp motorConfiguracaoAvancadaPopUp,
            CorteEnderecoPopUp corteEnderecoPopUp)
        {
            // One instance serves as both the binding source and the model that RunAsync delegates
            // to, so they share state.
            BindingContext = ModeloApresentacao = viewModel;
            // A área de componentes e seus botões, feitos pelos construtores em C#, sob as chaves que o XAML e eles leem.
            Resources = new ResourceDictionary
            {
                { "templateDoMotor", new DataTemplate(CriarFrameDoMotor) },
                { "templateDoCorte", new DataTemplate(CriarFrameDoCorte) },
                { "TempleteMotorSemCorte", CriarTemplateDeEnderecos() },
                { "TempleteMotorComCorte", CriarTemplateDeEnderecos() }
            };
            // Runs after Resources is set, so the XAML's lookups of those keys can resolve while
            // it loads.
            InitializeComponent();

            MotorConfiguracaoAvancadaPopUp = motorConfiguracaoAvancadaPopUp;
            CorteEnderecoPopUp = corteEnderecoPopUp;

        }
        public EnderecoDaEletronicaProdutoViewModel ModeloApresentacao { get; }
        public MotorConfiguracaoAvancadaPopUp MotorConfiguracaoAvancadaPopUp { get; }
        public CorteEnderecoPopUp CorteEnderecoPopUp { get; }

        public void Dispose() 
        {
        }
        /// <summary>
        /// The page's result and cancellation come entirely from the view model.
        /// </summary>
        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
            => ModeloApresentacao.RunAsync(input, context, cancellationToken);

        private void TapProdutoEnderecoEletronica(object sender, EventArgs e)
        {
            // The cast throws InvalidCastException if the sender is not a VisualElement.
            MotorConfiguracaoAvancadaPopUp.AtualizarPosicao((VisualElement)sender);
        }

        private void TapCorteEndereco(object sender, EventArgs e)
        {
            CorteEnderecoPopUp.AtualizarPosicao((VisualElement)sender);
        }
    }
}
