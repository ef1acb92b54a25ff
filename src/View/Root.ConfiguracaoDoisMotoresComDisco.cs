/*
 * Builds in code the view tree for a two-motor-plus-disc layout: a root grid whose left frame
 * holds three side-by-side panels (product, motor 1, motor 2) and whose right frame holds one disc
 * panel. Each panel is a seven-by-seven grid from CriarGradeQuadro, with a tappable button across
 * the top and two icon, value and unit rows below it. The small helpers create each control and
 * set its grid row and column, so the main method only assembles them. Command and pressed-state
 * bindings use the page itself as source with "ModeloApresentacao." paths, and their converters
 * are looked up by resource key.
 */
using BasicFertil.Core.ViewModel;
using BasicFertil.Traducao;
using System.Collections.Generic;
using Verion.Presentation.View.UseCase;
using Verion.Presentation.View;
using Verion.Presentation.View.Layout.XamarinForms.Controls;
using Verion.Presentation.View.Layout.XamarinForms.Controls.Figma.BotoesNodo;
using Verion;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BasicFertil.View
{
    public partial class Root : ContentPage, PresenterBase<RootViewModel, Void, Void>
    {
        /// <summary>
        /// Returns the whole layout as one root grid. The root columns give 0.739 to the product
        /// and motor frames and 0.217 to the disc frame, with a 0.043 gap between them.
        /// </summary>
        private Xamarin.Forms.View CriarTemplateConfiguracaoDoisMotoresComDisco()
        {
            var gradeRaiz = new Grid
            {
                ColumnDefinitions = Colunas(0.739, 0.043, 0.217),
                RowDefinitions = Linhas(0.846, 0.154)
            };

            // The parameter "1" goes to the command bound from BtnProduto. The Tapped handler is
            // also attached, so a tap reaches both the command and TapRootProduto.
            var toqueProduto = new TapGestureRecognizer { CommandParameter = "1" };
            toqueProduto.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ModeloApresentacao.BtnProduto", source: this));
            toqueProduto.Tapped += TapRootProduto;

            var frmBtnProduto = new Frame
            {
                StyleId = "frmBtnProduto",
                CornerRadius = 5f,
                Content = new ProportionalLabel
                {
                    StyleClass = new List<string> { "Fonte24BoldCenter" },
                    Text = ListaTextos.ConfiguracaoRootProduto
                }
            };
            Grid.SetRow(frmBtnProduto, 1);
            Grid.SetColumn(frmBtnProduto, 1);
            // Columns 1 to 5 of the panel grid span the icon, gap, value, gap and unit columns, so
            // the button is as wide as the value rows below it.
            Grid.SetColumnSpan(frmBtnProduto, 5);
            // The frame's background comes from the button state property through the
            // "ConverterNodoBranco" resource. If that key is missing, no converter is used.
            frmBtnProduto.SetBinding(VisualElement.BackgroundColorProperty, new Binding("ModeloApresentacao.ConfiguracaoEstadoBtnProduto1", converter: ConversorDoRecurso("ConverterNodoBranco"), source: this));
            frmBtnProduto.GestureRecognizers.Add(toqueProduto);

            // The product panel passes 0.030 as the row gap, while the motor and disc panels pass
            // 0.045. With 0.030 the row heights add up to 0.985 rather than 1.000.
            var gradeProduto = CriarGradeQuadro(0.030);
            gradeProduto.Children.Add(frmBtnProduto);
            gradeProduto.Children.Add(CriarImagem(3, 1, "BasicFertil.Imagens.icone_dose_real.png"));
            gradeProduto.Children.Add(Ligado(CriarRotulo(3, 3, "Fonte24BoldCenter", null), "DoseAplicada", "{0:N2}"));
            gradeProduto.Children.Add(CriarRotulo(3, 5, "Fonte18BoldCenter", ListaTextos.ConfiguracaoRootDoseSigla));
            gradeProduto.Children.Add(CriarImagem(5, 1, "BasicFertil.Imagens.icone_dose_teorica.png"));
            gradeProduto.Children.Add(Ligado(CriarRotulo(5, 3, "Fonte24BoldCenter", null), "Configuracao.DoseTeorica", "{0:N2}"));
            gradeProduto.Children.Add(CriarRotulo(5, 5, "Fonte18BoldCenter", ListaTextos.ConfiguracaoRootDoseSigla));

            var gradeMotor1 = CriarGradeQuadro(0.045);
            // Both motors bind to the same BtnMotores command. Only the parameter, "1" here and
            // "2" for motor 2, tells the handler which motor was tapped.
            gradeMotor1.Children.Add(CriarBotaoNodo("ModeloApresentacao.BtnMotores", "ModeloApresentacao.ConfiguracaoEstadoBtnMotor1", "BasicFertil.Imagens.img_motor.png", "1", ListaTextos.ConfiguracaoRootMotor, TapRootMotor));
            gradeMotor1.Children.Add(CriarImagem(3, 1, "BasicFertil.Imagens.icone_dose_teorica.png", true));
            gradeMotor1.Children.Add(Ligado(CriarRotulo(3, 3, "Fonte24Bold", null, true), "Configuracao.DoseTeorica", "{0:N2}"));
            gradeMotor1.Children.Add(CriarRotulo(3, 5, "Fonte18BoldCenter", ListaTextos.ConfiguracaoRootDoseSigla));
            gradeMotor1.Children.Add(CriarImagem(5, 1, "BasicFertil.Imagens.icone_giros_motor.png", true));
            gradeMotor1.Children.Add(Ligado(CriarRotulo(5, 3, "Fonte24Bold", null, true), "RpmDoMotor", "{0:N0}"));
            gradeMotor1.Children.Add(CriarRotulo(5, 5, "Fonte18BoldCenter", ListaTextos.ConfiguracaoRootRpm));

            var gradeMotor2 = CriarGradeQuadro(0.045);
            gradeMotor2.Children.Add(CriarBotaoNodo("ModeloApresentacao.BtnMotores", "ModeloApresentacao.ConfiguracaoEstadoBtnMotor2", "BasicFertil.Imagens.img_motor.png", "2", ListaTextos.RootMotor2, TapRootMotor));
            gradeMotor2.Children.Add(CriarImagem(3, 1, "BasicFertil.Imagens.icone_dose_real.png", true));
            gradeMotor2.Children.Add(Ligado(CriarRotulo(3, 3, "Fonte24Bold", null, true), "DoseAplicada", "{0:N2}"));
            gradeMotor2.Children.Add(CriarRotulo(3, 5, "Fonte18BoldCenter", ListaTextos.ConfiguracaoRootDoseSigla));
            gradeMotor2.Children.Add(CriarImagem(5, 1, "BasicFertil.Imagens.icone_giros_motor.png", true));
            gradeMotor2.Children.Add(Ligado(CriarRotulo(5, 3, "Fonte24Bold", null, true), "RpmDoMotor", "{0:N0}"));
            gradeMotor2.Children.Add(CriarRotulo(5, 5, "Fonte18BoldCenter", ListaTextos.ConfiguracaoRootRpm));

            // The three panels sit in columns 0, 2 and 4 at 0.294 each, with 0.059 gaps in columns
            // 1 and 3: 3 × 0.294 + 2 × 0.059 = 1.000.
            var gradeQuadros = new Grid
            {
                ColumnDefinitions = Colunas(0.294, 0.059, 0.294, 0.059, 0.294),
                RowDefinitions = Linhas(1)
            };
            gradeQuadros.Children.Add(CriarQuadroProduto(0, gradeProduto));
            gradeQuadros.Children.Add(CriarQuadroProduto(2, gradeMotor1));
            gradeQuadros.Children.Add(CriarQuadroProduto(4, gradeMotor2));

            var quadroBase = new Frame
            {
                StyleClass = new List<string> { "FrameBase" },
                Content = gradeQuadros
            };
            Grid.SetColumn(quadroBase, 0);
            gradeRaiz.Children.Add(quadroBase);

            var gradeDisco = CriarGradeQuadro(0.045);
            gradeDisco.Children.Add(CriarBotaoNodo("ModeloApresentacao.BtnDisco", "ModeloApresentacao.ConfiguracaoEstadoBtnDisco", "BasicFertil.Imagens.img_disco.png", "1", ListaTextos.ConfiguracaoRootDisco, TapRootDisco));
            gradeDisco.Children.Add(CriarImagem(3, 1, "BasicFertil.Imagens.icone_giros_motor.png", true));
            // The disc RPM label is given the fixed text "215" rather than a binding, unlike the
            // motor values.
            gradeDisco.Children.Add(CriarRotulo(3, 3, "Fonte24Bold", "215", true));
            gradeDisco.Children.Add(CriarRotulo(3, 5, "Fonte18BoldCenter", ListaTextos.ConfiguracaoRootRpm));

            var quadroDisco = new Frame { Content = gradeDisco };
            Grid.SetRow(quadroDisco, 1);
            Grid.SetColumn(quadroDisco, 1);

            var frmDisco = new Frame
            {
                StyleId = "frmDisco",
                StyleClass = new List<string> { "FrameBase" },
                Content = quadroDisco
            };
            Grid.SetColumn(frmDisco, 2);
            gradeRaiz.Children.Add(frmDisco);

            return gradeRaiz;
        }

        /// <summary>
        /// Shared panel layout. Column 1 holds the icon, column 3 the value and column 5 the unit,
        /// with 0.100 margins at both ends. Row 1 holds the button, and rows 3 and 5 hold the two
        /// value rows, separated by espacoEntreValores. With 0.045 the rows are 0.076 + 0.530 +
        /// 0.045 + 0.114 + 0.045 + 0.114 + 0.076 = 1.000.
        /// </summary>
        private static Grid CriarGradeQuadro(double espacoEntreValores)
        {
            return new Grid
            {
                ColumnDefinitions = Colunas(0.100, 0.150, 0.019, 0.377, 0.019, 0.235, 0.100),
                RowDefinitions = Linhas(0.076, 0.530, 0.045, 0.114, espacoEntreValores, 0.114, 0.076)
            };
        }

        /// <summary>
        /// Wraps a panel grid in a "FramePadraoProduto" frame and places it in the given column of
        /// the row of panels.
        /// </summary>
        private static Frame CriarQuadroProduto(int coluna, Grid conteudo)
        {
            var quadro = new Frame
            {
                StyleClass = new List<string> { "FramePadraoProduto" },
                Content = conteudo
            };
            Grid.SetRow(quadro, 0);
            Grid.SetRowSpan(quadro, 9);
            Grid.SetColumn(quadro, coluna);
            return quadro;
        }

        /// <summary>
        /// Builds a button that starts at row 1, column 1 and spans five columns. Its command is
        /// bound to caminhoComando on this page. Its pressed state is bound to caminhoEstado
        /// through the "conversorEstadosDoBotaoParaBooleano" converter, and parametro is passed to
        /// the command. The aoTocar handler is also subscribed to Tapped.
        /// </summary>
        private BotaoNodo CriarBotaoNodo(string caminhoComando, string caminhoEstado, string imagem, string parametro, string texto, System.EventHandler aoTocar)
        {
            var botao = new BotaoNodo();
            Grid.SetRow(botao, 1);
            Grid.SetColumn(botao, 1);
            Grid.SetColumnSpan(botao, 5);
            botao.SetBinding(BotaoNodo.ComandoProperty, new Binding(caminhoComando, source: this));
            botao.SetBinding(BotaoNodo.EstaPressionadoProperty, new Binding(caminhoEstado, converter: ConversorDoRecurso("conversorEstadosDoBotaoParaBooleano"), source: this));
            botao.SetValue(BotaoNodo.ImagemProperty, imagem);
            botao.SetValue(BotaoNodo.ParamentroComandoProperty, parametro);
            botao.Tapped += aoTocar;
            botao.SetValue(BotaoNodo.TextoProperty, texto);
            return botao;
        }

        /// <summary>
        /// A null texto leaves the label empty, for callers that fill the text through a binding
        /// afterwards. Only when centralizado is set are both horizontal and vertical options set
        /// to Center.
        /// </summary>
        private static ProportionalLabel CriarRotulo(int linha, int coluna, string estilo, string texto, bool centralizado = false)
        {
            var rotulo = new ProportionalLabel
            {
                StyleClass = new List<string> { estilo },
                Text = texto
            };
            if (centralizado)
            {
                rotulo.HorizontalOptions = LayoutOptions.Center;
                rotulo.VerticalOptions = LayoutOptions.Center;
            }
            Grid.SetRow(rotulo, linha);
            Grid.SetColumn(rotulo, coluna);
            return rotulo;
        }

        /// <summary>
        /// Unlike CriarRotulo, the centralizada flag only centres the image vertically; its
        /// horizontal placement is left as it is.
        /// </summary>
        private static ImageVerion CriarImagem(int linha, int coluna, string arquivo, bool centralizada = false)
        {
            var imagem = new ImageVerion { Source = ImageSource.FromFile(arquivo) };
            if (centralizada)
            {
                imagem.VerticalOptions = LayoutOptions.Center;
            }
            Grid.SetRow(imagem, linha);
            Grid.SetColumn(imagem, coluna);
            return imagem;
        }

        /// <summary>
        /// Looks in the page's own resources first, then in the application's. It returns null when
        /// neither has the key, or when the stored value is not an IValueConverter, because of the
        /// "as" cast. A Binding given a null converter passes the value through unchanged.
        /// </summary>
        private IValueConverter ConversorDoRecurso(string chave)
        {
            if (Resources != null && Resources.TryGetValue(chave, out var recurso))
                return recurso as IValueConverter;
            if (Application.Current != null && Application.Current.Resources.TryGetValue(chave, out recurso))
                return recurso as IValueConverter;
            return null;
        }
    }
}
