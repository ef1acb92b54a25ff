using System;
using System.CodeDom.Compiler;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using BasicFertil.Core.ViewModel;

using BasicFertil.SeletorDeTemplate;

using BasicFertil.Conversor;
using BasicFertil.View.PopUp;

using Verion;
using Verion.Presentation;
using Verion.Presentation.View;
using Verion.Presentation.View.UseCase;

namespace BasicFertil.View
{
    /// <summary>
    /// The root page.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [XamlFilePath("View\\Root.xaml")]
    public partial class Root : ContentPage, PresenterBase<RootViewModel, Verion.Void, Verion.Void>
    {
        #region XAML
        // ---------------------------------------------------------------------
        // XAML Source Generated Fields
        // ---------------------------------------------------------------------
        [GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private ContentPage RootView;

        [GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private EstadoTelaRootImageConverter ConverterIMagemBarraEsquerda;

        [GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private EstadoTelaRootColorConverter ConverterCorBackGroundBarraEsquerda;

        [GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private EstadoTelaRootColorConverter ConverterCorTextoBarraEsquerda;

        [GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private DataTemplate TemplateConfiguracao;

        [GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private DataTemplate TemplateOperacao;

        [GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private DataTemplate TemplateNavegacao;

        [GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private RootTemplateSelector rootTemplateSelector;

        [GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private Grid bntTelaConfiguracao;

        [GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private Grid btnTelaOperacao;

        [GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private Grid btnTelaNavegacao;

        [GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private Grid btnSair;
        // ---------------------------------------------------------------------
        #endregion
        public RootViewModel ModeloApresentacao { get; }

        public MotorRootPopUp MotorRootPopUp { get; }
        public MotorConfiguracaoAvancadaPopUp MotorConfiguracaoAvancadaPopUp { get; }
        public RootProdutoPopUp RootProdutoPopUp { get; }
        public RootDiscoPopUp RootDiscoPopUp { get; }
        public TanqueRootOperacaoPopUp TanqueRootOperacaoPopUp { get; set; }
        public SistemaPopUp SistemaPopUp { get; }
        public GpsPopUp GpsPopUp { get; }
        public ControladorRootPopUp ControladorRootPopUp { get; }
        public RootCortePopUp RootCortePopUp { get; }
        public ProdutoRootConfiguracaoAvancadaPopUp ProdutoRootConfiguracaoAvancadaPopUp { get; }
        public ProdutoConfiguracaoAvancadaPopUp ProdutoConfiguracaoAvancadaPopUp { get; }

		public Root(
            RootViewModel viewModel,
            SistemaPopUp sistemaPopUp,
            GpsPopUp gpsPopUp,
            ControladorRootPopUp controladorRootPopUp,
            ProdutoConfiguracaoAvancadaPopUp produtoConfiguracaoAvancadaPopUp,
            RootDiscoPopUp rootDiscoPopUp,
            RootCortePopUp rootCortePopUp,
            MotorRootPopUp motorRootPopUp,
            MotorConfiguracaoAvancadaPopUp motorConfiguracaoAvancadaPopUp,
            RootProdutoPopUp rootProdutoPopUp,
            ProdutoRootConfiguracaoAvancadaPopUp produtoRootConfiguracaoAvancadaPopUp,
            TanqueRootOperacaoPopUp tanqueRootOperacaoPopUp)
        {
            MotorRootPopUp = motorRootPopUp;
            MotorConfiguracaoAvancadaPopUp = motorConfiguracaoAvancadaPopUp;
            RootProdutoPopUp = rootProdutoPopUp;
            RootCortePopUp = rootCortePopUp;
            ProdutoRootConfiguracaoAvancadaPopUp = produtoRootConfiguracaoAvancadaPopUp;
            ControladorRootPopUp = controladorRootPopUp;
            SistemaPopUp = sistemaPopUp;
            GpsPopUp = gpsPopUp;
            RootDiscoPopUp = rootDiscoPopUp;
            TanqueRootOperacaoPopUp = tanqueRootOperacaoPopUp;
            ProdutoConfiguracaoAvancadaPopUp = produtoConfiguracaoAvancadaPopUp;
            this.BindingContext = ModeloApresentacao = viewModel;
            InitializeComponent();
            rootTemplateSelector.Operacao = TemplateOperacao = new DataTemplate(new TelaOperacao { parentValues = new object[] { this }, root = this }.LoadDataTemplate);
            rootTemplateSelector.Navegacao = TemplateNavegacao = new DataTemplate(CriarTelaNavegacao);
            JuntarModelosDoControlador();
            // O cartão do controlador foi escolhido no InitializeComponent, antes de juntar os modelos: a tela é montada de novo.
            var tela = ((Grid)Content).Children.OfType<Verion.Presentation.View.Layout.XamarinForms.Controls.ContentPresenter>().Single();
            tela.ItemTemplate = null;
            tela.ItemTemplate = rootTemplateSelector;
        }

        // Os construtores em C# dos cartões do controlador, um por TipoControlador; a taxa variada tem na configuração os cartões da dose.
        // Na operação, Taxa fixa / Taxa variada (em vez de Dose 1 / Dose 2) vêm em CriarTemplateOperacaoTanqueComDisco e nos de taxa variada com corte.
        private void JuntarModelosDoControlador()
        {
            var configuracao = (ControladorFertilTemplateSelector)Resources["configuracaoTemplateSelector"];
            configuracao.DoseComDisco = configuracao.TaxaVariadaComDisco = new DataTemplate(CriarTemplateConfiguracaoComDisco);
            configuracao.DoseComCorte = configuracao.TaxaVariadaComCorte = new DataTemplate(CriarTemplateConfiguracaoComCorte);
            configuracao.DoseComDoisMotores = configuracao.TaxaVariadaComDoisMotores = new DataTemplate(CriarTemplateConfiguracaoDoisMotores);
            configuracao.DoseComDiscoComCorte = configuracao.TaxaVariadaComDiscoComCorte = new DataTemplate(CriarTemplateConfiguracaoComDiscoComCorte);
            configuracao.DoseComDiscoComDoisMotores = configuracao.TaxaVariadaComDiscoComDoisMotores =
                new DataTemplate(CriarTemplateConfiguracaoDoisMotoresComDisco);

            var operacao = (ControladorFertilTemplateSelector)Resources["operacaoTemplateSelector"];
            operacao.Dose = operacao.DoseComDoisMotores = operacao.TaxaVariada = operacao.TaxaVariadaComDoisMotores = CriarTemplateOperacaoTanque();
            operacao.DoseComCorte = new DataTemplate(CriarTemplateOperacaoTanqueComCorte);
            operacao.TaxaVariadaComCorte = new DataTemplate(CriarTemplateOperacaoTanqueTaxaVariadaComCorte);
            operacao.DoseComDisco = operacao.DoseComDiscoComDoisMotores = operacao.TaxaVariadaComDisco = operacao.TaxaVariadaComDiscoComDoisMotores =
                new DataTemplate(CriarTemplateOperacaoTanqueComDisco);
            operacao.DoseComDiscoComCorte = new DataTemplate(CriarTemplateOperacaoTanqueComDiscoComCorte);
            operacao.TaxaVariadaComDiscoComCorte = new DataTemplate(new OperacaoTanqueTaxaVariadaComDiscoComCorte { root = this }.LoadDataTemplate);
        }

        public void Dispose()
        {
        }

        public Task<Verion.Void> RunAsync(Verion.Void input, PresentationExecutionContext context, System.Threading.CancellationToken cancellationToken = default)
            => ModeloApresentacao.RunAsync(input, context, cancellationToken);

        private void TapRootMotor(object sender, EventArgs e)
        {
            MotorRootPopUp.AtualizarPosicao((VisualElement)sender);
            MotorConfiguracaoAvancadaPopUp.AtualizarPosicao((VisualElement)sender);
        }

        private void TapRootProduto(object sender, EventArgs e)
        {
            RootProdutoPopUp.AtualizarPosicao((VisualElement)sender);
            ProdutoRootConfiguracaoAvancadaPopUp.AtualizarPosicao((VisualElement)sender);
        }

        private void TapRootCorte(object sender, EventArgs e)
        {
            RootCortePopUp.AtualizarPosicao((VisualElement)sender);
        }

        private void TapRootSistema(object sender, EventArgs e)
        {
            SistemaPopUp.AtualizarPosicao((VisualElement)sender);
        }

        private void TapRootGps(object sender, EventArgs e)
        {
            GpsPopUp.AtualizarPosicao((VisualElement)sender);
        }

        private void TapRootControlador(object sender, EventArgs e)
        {
            ControladorRootPopUp.AtualizarPosicao((VisualElement)sender);
            MotorConfiguracaoAvancadaPopUp.AtualizarPosicao((VisualElement)sender);
        }
        private void TapRootDisco(object sender, EventArgs e)
        {
            RootDiscoPopUp.AtualizarPosicao((VisualElement)sender);
        }

        private void TapRootTanque(object sender, EventArgs e)
        {
            TanqueRootOperacaoPopUp.AtualizarPosicao((VisualElement)sender);
        }
    }
}
