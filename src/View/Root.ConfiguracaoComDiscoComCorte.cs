/*
 * Builds, in code, the Root page's configuration layout for a setup with a disc and a cut section,
 * and returns it as a single Grid. CriarTemplateConfiguracaoComDiscoComCorte places product, motor
 * and cut cards side by side, with a disc card in its own column. Small helpers create labels,
 * icons, node buttons and cards that already carry their Grid row and column. All sizes are star
 * weights passed to Colunas and Linhas, so each one is a share of the parent, not a fixed measure.
 * Bindings read from RootView, and converters are looked up by key.
 */
using System;
using System.Collections.Generic;
using BasicFertil.SeletorDeTemplate;
using BasicFertil.Traducao;
using PropertyChanged;
using Verion;
using Verion.Presentation.View;
using Verion.Presentation.View.Layout.XamarinForms.Controls;
using Verion.Presentation.View.Layout.XamarinForms.Controls.Figma.BotoesNodo;
using Verion.Presentation.View.UseCase;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace BasicFertil.View
{
    public partial class Root : ContentPage, PresenterBase<Core.ViewModel.RootViewModel, Verion.Void, Verion.Void>
    {
        #region Grid 
        /// <summary>
        /// Registers an attached property named "Padding" with Grid as owner type and a default of
        /// 100.0, so reading it before any set returns 100.
        /// </summary>
        public static readonly BindableProperty MergePaddingProperty = BindableProperty.CreateAttached(
                                                    nameof(Padding), typeof(double), typeof(Grid), 100d);

        /// <summary>
        /// Reads and writes MergePaddingProperty on the page instance itself, so the stored value
        /// belongs to this Root, not to any Grid.
        /// </summary>
        public double Padding
        {
            get { return (double)GetValue(MergePaddingProperty); }
            set { SetValue(MergePaddingProperty, value); }
        }
        #endregion

        #region Template de configuracao

        /// <summary>
        /// Every call creates new controls and a new name scope, so the grids returned by two calls
        /// share no elements.
        /// </summary>
        internal Grid CriarTemplateConfiguracaoComDiscoComCorte()
        {
            // Cartao do produto
            var frmBtnTanque = new Frame
            {
                StyleId = "frmBtnTanque",
                StyleClass = new List<string> { "FrameBtnConfigurar" },
                Content = new ProportionalLabel
                {
                    StyleClass = new List<string> { "Fonte28Center" },
                    Text = ListaTextos.ConfiguracaoRootTanque
                }
            };
            // Row 7 has weight 0.242, and columns 1 to 5 add up to 0.150+0.020+0.375+0.020+0.235 =
            // 0.8 of the card width, leaving a 0.100 margin on each side.
            Grid.SetRow(frmBtnTanque, 7);
            Grid.SetColumn(frmBtnTanque, 1);
            Grid.SetColumnSpan(frmBtnTanque, 5);
            // The background follows the tank button state through ConverterNodoBranco; if neither
            // resource dictionary has that key, the binding runs without a converter.
            frmBtnTanque.SetBinding(VisualElement.BackgroundColorProperty,
                BindingRoot("ModeloApresentacao. ConfiguracaoEstadoBtnTanqueProduto", ObterConversor("ConverterNodoBranco")));
            // The command is bound rather than assigned, so a tap anywhere on the frame runs
            // whatever command RootView exposes at that moment.
            var toqueTanque = new TapGestureRecognizer();
            toqueTanque.SetBinding(TapGestureRecognizer.CommandProperty, BindingRoot("ModeloApresentacao. BtnTanqueDoProduto"));
            frmBtnTanque.GestureRecognizers.Add(toqueTanque);

            // The row weights add up to 1.002, and star sizing divides by that total; row 7, for
            // example, gets 0.242/1.002, about 24 percent of the height.
            var gridProduto = new Grid
            {
                ColumnDefinitions = Colunas(0.100, 0.150, 0.020, 0.375, 0.020, 0.235, 0.100),
                RowDefinitions = Linhas(0.095, 0.114, 0.076, 0.114, 0.076, 0.114, 0.076, 0.242, 0.095)
            };
            var tituloProduto = CriarTexto(1, 1, "Fonte24BoldCenter", ListaTextos.ConfiguracaoRootProduto);
            Grid.SetColumnSpan(tituloProduto, 5);
            gridProduto.Children.Add(tituloProduto);
            // Each data row puts an icon in column 1, a value in column 3 and a unit in column 5;
            // rows 3 and 5 hold the doses, and rows 2, 4 and 6 act as spacers.
            gridProduto.Children.Add(CriarIcone(3, 1, "BasicFertil.Imagens.icone_dose_teorica.png"));
            gridProduto.Children.Add(Ligado(CriarTexto(3, 3, "Fonte24BoldCenter", null), "Configuracao.DoseTeorica", "{0:N2}"));
            gridProduto.Children.Add(CriarTexto(3, 5, "Fonte18BoldCenter", ListaTextos.ConfiguracaoRootDoseSigla));
            gridProduto.Children.Add(CriarIcone(5, 1, "BasicFertil.Imagens.icone_dose_real.png"));
            gridProduto.Children.Add(Ligado(CriarTexto(5, 3, "Fonte24BoldCenter", null), "DoseAplicada", "{0:N2}"));
            gridProduto.Children.Add(CriarTexto(5, 5, "Fonte18BoldCenter", ListaTextos.ConfiguracaoRootDoseSigla));
            gridProduto.Children.Add(frmBtnTanque);

            // The product card goes in column 0 of gridCartoes; motor and cut take columns 2 and
            // 4, so columns 1 and 3 stay empty as gaps.
            var frmProduto = CriarCartao(0, gridProduto);

            // Cartao do motor
            var gridMotor = new Grid
            {
                ColumnDefinitions = Colunas(0.100, 0.150, 0.020, 0.375, 0.020, 0.235, 0.100),
                RowDefinitions = Linhas(0.076, 0.530, 0.045, 0.114, 0.045, 0.114, 0.076)
            };
            // The node button fills row 1, whose weight of 0.530 out of a total of 1.000 gives it
            // 53 percent of the card height, across columns 1 to 5.
            gridMotor.Children.Add(CriarBotaoNodo("ModeloApresentacao.BtnMotores",
                "ModeloApresentacao. ConfiguracaoEstadoBtnMotor1", "BasicFertil.Imagens.img_motor.png",
                ListaTextos.ConfiguracaoRootMotor, TapRootMotor));
            // Icons are centered only vertically, while values are centered both ways; unit labels
            // rely on their Center style class instead.
            gridMotor.Children.Add(Centralizar(CriarIcone(3, 1, "BasicFertil.Imagens.icone_dose_real.png"), false));
            gridMotor.Children.Add(Centralizar(Ligado(CriarTexto(3, 3, "Fonte24Bold", null), "DoseAplicada", "{0:N2}"), true));
            gridMotor.Children.Add(CriarTexto(3, 5, "Fonte18BoldCenter", ListaTextos.ConfiguracaoRootDoseSigla));
            gridMotor.Children.Add(Centralizar(CriarIcone(5, 1, "BasicFertil.Imagens.icone_giros_motor.png"), false));
            gridMotor.Children.Add(Centralizar(Ligado(CriarTexto(5, 3, "Fonte24Bold", null), "RpmDoMotor", "{0:N0}"), true));
            gridMotor.Children.Add(CriarTexto(5, 5, "Fonte18BoldCenter", ListaTextos.ConfiguracaoRootRpm));

            var frmMotor = CriarCartao(2, gridMotor);

            // Cartao do corte
            var gridCorte = new Grid
            {
                ColumnDefinitions = Colunas(0.100, 0.150, 0.020, 0.375, 0.020, 0.235, 0.100),
                RowDefinitions = Linhas(0.076, 0.530, 0.045, 0.114, 0.045, 0.114, 0.076)
            };
            // The cut card holds only its button, but its rows match the motor card, so the
            // buttons line up across the cards.
            gridCorte.Children.Add(CriarBotaoNodo("ModeloApresentacao.BtnCorte",
                "ModeloApresentacao.ConfiguracaoEstadoBtnCorte", "BasicFertil.Imagens.img_sensor_sessao.png",
                ListaTextos.ConfiguracaoRootCorte, TapRootCorte));

            var frmCorte = CriarCartao(4, gridCorte);
            // StyleId is set here because CriarCartao assigns none; the same name is registered in
            // the name scope further down.
            frmCorte.StyleId = "frmCorte";

            // Three card columns of 0.294 plus two gaps of 0.059 add up to 1.0 of the available
            // width.
            var gridCartoes = new Grid
            {
                ColumnDefinitions = Colunas(0.294, 0.059, 0.294, 0.059, 0.294),
                RowDefinitions = Linhas(1)
            };
            gridCartoes.Children.Add(frmProduto);
            gridCartoes.Children.Add(frmMotor);
            gridCartoes.Children.Add(frmCorte);

            var frmCartoes = new Frame
            {
                StyleClass = new List<string> { "FrameBase" },
                Content = gridCartoes
            };
            Grid.SetColumn(frmCartoes, 0);

            // Cartao do disco
            var gridDisco = new Grid
            {
                ColumnDefinitions = Colunas(0.100, 0.150, 0.019, 0.377, 0.019, 0.235, 0.100),
                RowDefinitions = Linhas(0.076, 0.530, 0.045, 0.114, 0.045, 0.114, 0.076)
            };
            gridDisco.Children.Add(CriarBotaoNodo("ModeloApresentacao.BtnDisco",
                "ModeloApresentacao. ConfiguracaoEstadoBtnDisco", "BasicFertil.Imagens.img_disco.png",
                ListaTextos.ConfiguracaoRootDisco, TapRootDisco));
            gridDisco.Children.Add(Centralizar(CriarIcone(3, 1, "BasicFertil.Imagens.icone_giros_motor.png"), false));
            // The disc speed is fixed text, not a binding, so it stays the same whatever the view
            // model holds.
            gridDisco.Children.Add(Centralizar(CriarTexto(3, 3, "Fonte24Bold", "215"), true));
            gridDisco.Children.Add(CriarTexto(3, 5, "Fonte18BoldCenter", ListaTextos.ConfiguracaoRootRpm));

            // The inner frame holds the grid, and the outer frame carries the FrameBase style and
            // the name that other code looks up.
            var frmDiscoInterno = new Frame { Content = gridDisco };
            Grid.SetRow(frmDiscoInterno, 1);
            Grid.SetColumn(frmDiscoInterno, 1);

            var frmDisco = new Frame
            {
                StyleId = "frmDisco",
                StyleClass = new List<string> { "FrameBase" },
                Content = frmDiscoInterno
            };
            // On a 1000-unit width, the weights 0.739, 0.043 and 0.217 give roughly 740, 43 and
            // 217 units, so the disc column sits after a narrow gap.
            Grid.SetColumn(frmDisco, 2);

            // Both frames stay in row 0 by default, so row 1 (0.154) is left as empty space below
            // them.
            var gridPrincipal = new Grid
            {
                ColumnDefinitions = Colunas(0.739, 0.043, 0.217),
                RowDefinitions = Linhas(0.846, 0.154)
            };
            gridPrincipal.Children.Add(frmCartoes);
            gridPrincipal.Children.Add(frmDisco);

            // A fresh name scope on the root grid lets FindByName resolve the three frames from
            // within this template; registering the same name twice throws.
            INameScope nomes = new NameScope();
            NameScope.SetNameScope(gridPrincipal, nomes);
            nomes.RegisterName("frmBtnTanque", frmBtnTanque);
            nomes.RegisterName("frmCorte", frmCorte);
            nomes.RegisterName("frmDisco", frmDisco);

            return gridPrincipal;
        }

        /// <summary>
        /// The source is RootView, so these paths resolve against it and ignore the BindingContext
        /// that each element inherits.
        /// </summary>
        private Binding BindingRoot(string caminho, IValueConverter conversor = null)
        {
            return new Binding(caminho, converter: conversor, source: RootView);
        }

        /// <summary>
        /// Page resources are checked first, so a page key overrides the application key; the
        /// result is null if the key is missing or the resource isn't an IValueConverter.
        /// </summary>
        private IValueConverter ObterConversor(string chave)
        {
            object recurso;
            if (Resources.TryGetValue(chave, out recurso))
                return recurso as IValueConverter;
            if (Xamarin.Forms.Application.Current != null && Xamarin.Forms.Application.Current.Resources.TryGetValue(chave, out recurso))
                return recurso as IValueConverter;
            return null;
        }

        /// <summary>
        /// Each button is placed at row 1, column 1 with a span of 5, which suits the seven-column
        /// card grids built above.
        /// </summary>
        private BotaoNodo CriarBotaoNodo(string comando, string estado, string imagem, string texto, EventHandler aoTocar)
        {
            var botao = new BotaoNodo();
            Grid.SetRow(botao, 1);
            Grid.SetColumn(botao, 1);
            Grid.SetColumnSpan(botao, 5);
            botao.SetBinding(BotaoNodo.ComandoProperty, BindingRoot(comando));
            botao.SetBinding(BotaoNodo.EstaPressionadoProperty,
                BindingRoot(estado, ObterConversor("conversorEstadosDoBotaoParaBooleano")));
            botao.SetValue(BotaoNodo.ImagemProperty, imagem);
            // Every node button passes the fixed string "1" as its command parameter.
            botao.SetValue(BotaoNodo.ParamentroComandoProperty, "1");
            // Both the bound command and this Tapped handler run on a tap, and the handler is
            // never detached here.
            botao.Tapped += aoTocar;
            botao.SetValue(BotaoNodo.TextoProperty, texto);
            return botao;
        }

        /// <summary>
        /// Cards always sit in row 0 with a span of 9; only the column varies between callers.
        /// </summary>
        private static Frame CriarCartao(int coluna, Grid conteudo)
        {
            var cartao = new Frame
            {
                StyleClass = new List<string> { "FramePadraoProduto" },
                Content = conteudo
            };
            Grid.SetRow(cartao, 0);
            Grid.SetRowSpan(cartao, 9);
            Grid.SetColumn(cartao, coluna);
            return cartao;
        }

        /// <summary>
        /// A null text leaves the label empty so that a later binding can fill it.
        /// </summary>
        private static ProportionalLabel CriarTexto(int linha, int coluna, string estilo, string texto)
        {
            var label = new ProportionalLabel
            {
                StyleClass = new List<string> { estilo },
                Text = texto
            };
            Grid.SetRow(label, linha);
            Grid.SetColumn(label, coluna);
            return label;
        }

        private static ImageVerion CriarIcone(int linha, int coluna, string imagem)
        {
            var icone = new ImageVerion { Source = imagem };
            Grid.SetRow(icone, linha);
            Grid.SetColumn(icone, coluna);
            return icone;
        }

        /// <summary>
        /// The same element is returned, so the call can wrap a constructor inline.
        /// </summary>
        private static T Centralizar<T>(T elemento, bool horizontal) where T : Xamarin.Forms.View
        {
            elemento.VerticalOptions = LayoutOptions.Center;
            if (horizontal)
                elemento.HorizontalOptions = LayoutOptions.Center;
            return elemento;
        }

        /// <summary>
        /// Each weight becomes a star width, and the order of the arguments gives the order of the
        /// columns.
        /// </summary>
        private static ColumnDefinitionCollection Colunas(params double[] pesos)
        {
            var colunas = new ColumnDefinitionCollection();
            foreach (var peso in pesos)
                colunas.Add(new ColumnDefinition { Width = new GridLength(peso, GridUnitType.Star) });
            return colunas;
        }

        private static RowDefinitionCollection Linhas(params double[] pesos)
        {
            var linhas = new RowDefinitionCollection();
            foreach (var peso in pesos)
                linhas.Add(new RowDefinition { Height = new GridLength(peso, GridUnitType.Star) });
            return linhas;
        }
        #endregion
    }
}
