/*
 * Builds the configuration-with-cut screen as nested proportional grids, with three framed panels
 * side by side: product, motor and cut. Dose and RPM labels get their text through bindings set by
 * Ligado, while the tank button's colour and tap command bind to ModeloApresentacao on this page.
 * The motor and cut panels share one grid shape from CriarGradeNodo, and every label is placed in
 * its cell by CriarRotulo.
 */
using System;
using System.Collections.Generic;
using Verion.Presentation.View;
using BasicFertil.Core.Estados;
using BasicFertil.Core.ViewModel;
using Verion.Presentation.View.Layout.XamarinForms.Controls;
using Verion.Presentation.View.Layout.XamarinForms.Controls.Figma.BotoesNodo;
using BasicFertil.Traducao;
using Xamarin.Forms;

namespace BasicFertil.View
{
    //auxiliar para a mudança de tela manual por não ser mais a ordem do enum
    public enum TipoTela
    {
        /// <summary>
        /// As the first member, this is the value 0, so it is what an uninitialised TipoTela field
        /// holds.
        /// </summary>
        Nao_Definida,
        Figura_Unica,
        Figura_Dupla
    }

    public partial class Root
    {
        #region Template de configuração do produto
        /// <summary>
        /// The template is assembled inside out: panel grids first, then their frames, then a
        /// three-column row of frames, and finally a root grid holding that row.
        /// </summary>
        private Grid CriarTemplateConfiguracaoComCorte()
        {
            // Columns 0 and 6 are margins of 0.100 each, and columns 2 and 4 are 0.020 gaps, so
            // the content sits in columns 1, 3 and 5. The seven column fractions add up to exactly
            // 1.
            var painelProduto = new Grid
            {
                ColumnDefinitions = Colunas(0.100, 0.150, 0.020, 0.375, 0.020, 0.235, 0.100),
                RowDefinitions = Linhas(0.095, 0.114, 0.076, 0.114, 0.076, 0.114, 0.076, 0.242, 0.095)
            };

            // A span of 5 from column 1 covers columns 1 through 5, so the title fills the whole
            // width between the two margins.
            var tituloProduto = CriarRotulo(1, 1, "Fonte24BoldCenter", ListaTextos.ConfiguracaoRootProduto);
            Grid.SetColumnSpan(tituloProduto, 5);
            painelProduto.Children.Add(tituloProduto);
            painelProduto.Children.Add(CriarImagem(3, 1, "BasicFertil.Imagens.icone_dose_teorica.png", false));
            // The label is created with null text because the binding supplies it. With "{0:N2}",
            // a dose of 1234.5 shows as "1,234.50" under an en-US culture, since N formatting
            // follows the current culture.
            painelProduto.Children.Add(Ligado(CriarRotulo(3, 3, "Fonte24BoldCenter", null), "Configuracao.DoseTeorica", "{0:N2}"));
            painelProduto.Children.Add(CriarRotulo(3, 5, "Fonte18BoldCenter", ListaTextos.ConfiguracaoRootDoseSigla));
            painelProduto.Children.Add(CriarImagem(5, 1, "BasicFertil.Imagens.icone_dose_real.png", false));
            painelProduto.Children.Add(Ligado(CriarRotulo(5, 3, "Fonte24BoldCenter", null), "DoseAplicada", "{0:N2}"));
            painelProduto.Children.Add(CriarRotulo(5, 5, "Fonte18BoldCenter", ListaTextos.ConfiguracaoRootDoseSigla));

            var frmBtnTanque = new Frame
            {
                StyleClass = new List<string> { "FrameBtnConfigurar" },
                Content = new ProportionalLabel
                {
                    StyleClass = new List<string> { "Fonte28Center" },
                    Text = ListaTextos.ConfiguracaoRootTanque
                }
            };
            // Row 7 is the tallest row, at 0.242, so the tank button takes the lower part of the
            // panel below the three value rows.
            Grid.SetRow(frmBtnTanque, 7);
            Grid.SetColumn(frmBtnTanque, 1);
            Grid.SetColumnSpan(frmBtnTanque, 5);
            // Both bindings use this page as their source, so their paths resolve from the page's
            // ModeloApresentacao rather than from the BindingContext.
            frmBtnTanque.SetBinding(VisualElement.BackgroundColorProperty,
                new Binding("ModeloApresentacao. ConfiguracaoEstadoBtnTanqueProduto", converter: ObterConversor("ConverterNodoBranco"), source: this));
            var toqueTanque = new TapGestureRecognizer();
            toqueTanque.SetBinding(TapGestureRecognizer.CommandProperty,
                new Binding("ModeloApresentacao. BtnTanqueDoProduto", source: this));
            frmBtnTanque.GestureRecognizers.Add(toqueTanque);
            painelProduto.Children.Add(frmBtnTanque);

            var frmProduto = new Frame
            {
                StyleClass = new List<string> { "FramePadraoProduto" },
                Content = painelProduto
            };
            Grid.SetRow(frmProduto, 0);
            Grid.SetColumn(frmProduto, 0);

            // The motor panel uses the same column fractions as the product panel, so its dose and
            // RPM rows line up horizontally with the product panel's rows 3 and 5.
            var painelMotor = CriarGradeNodo();
            painelMotor.Children.Add(CriarBotaoNodo("ModeloApresentacao.BtnMotores", "ModeloApresentacao.ConfiguracaoEstadoBtnMotor1",
                "BasicFertil.Imagens.img_motor.png", ListaTextos.RootMotor1, TapRootMotor));
            painelMotor.Children.Add(CriarImagem(3, 1, "BasicFertil.Imagens.icone_dose_real.png", true));
            var doseMotor = Ligado(CriarRotulo(3, 3, "Fonte24Bold", null), "DoseAplicada", "{0:N2}");
            // Fonte24Bold is used here in place of the centred style used in the product panel, so
            // centring is set through the layout options.
            doseMotor.HorizontalOptions = LayoutOptions.Center;
            doseMotor.VerticalOptions = LayoutOptions.Center;
            painelMotor.Children.Add(doseMotor);
            painelMotor.Children.Add(CriarRotulo(3, 5, "Fonte18BoldCenter", ListaTextos.ConfiguracaoRootDoseSigla));
            painelMotor.Children.Add(CriarImagem(5, 1, "BasicFertil.Imagens.icone_giros_motor.png", true));
            // "{0:N0}" drops the decimals, so 1499.6 RPM shows as "1,500" under an en-US culture.
            var girosMotor = Ligado(CriarRotulo(5, 3, "Fonte24Bold", null), "RpmDoMotor", "{0:N0}");
            girosMotor.HorizontalOptions = LayoutOptions.Center;
            girosMotor.VerticalOptions = LayoutOptions.Center;
            painelMotor.Children.Add(girosMotor);
            painelMotor.Children.Add(CriarRotulo(5, 5, "Fonte18BoldCenter", ListaTextos.ConfiguracaoRootRpm));

            var frmMotor = new Frame
            {
                StyleClass = new List<string> { "FramePadraoProduto" },
                Content = painelMotor
            };
            Grid.SetRow(frmMotor, 0);
            Grid.SetColumn(frmMotor, 2);

            var painelCorte = CriarGradeNodo();
            painelCorte.Children.Add(CriarBotaoNodo("ModeloApresentacao.BtnCorte", "ModeloApresentacao.ConfiguracaoEstadoBtnCorte",
                "BasicFertil.Imagens.img_sensor_sessao.png", ListaTextos.ConfiguracaoRootCorte, TapRootCorte));

            var frmCorte = new Frame
            {
                StyleClass = new List<string> { "FramePadraoProduto" },
                Content = painelCorte
            };
            Grid.SetRow(frmCorte, 0);
            Grid.SetColumn(frmCorte, 4);

            // Frames go in columns 0, 2 and 4, each 0.294 wide, and columns 1 and 3 are 0.059
            // spacers. The five fractions add up to 1.
            var gradeFrames = new Grid
            {
                ColumnDefinitions = Colunas(0.294, 0.059, 0.294, 0.059, 0.294),
                RowDefinitions = Linhas(1)
            };
            gradeFrames.Children.Add(frmProduto);
            gradeFrames.Children.Add(frmMotor);
            gradeFrames.Children.Add(frmCorte);

            var frameBase = new Frame
            {
                StyleClass = new List<string> { "FrameBase" },
                Content = gradeFrames
            };
            Grid.SetColumn(frameBase, 0);

            // Only cell (0,0) is filled, so the right column (0.261) and the bottom row (0.154)
            // stay empty in the grid this method returns.
            var raiz = new Grid
            {
                ColumnDefinitions = Colunas(0.739, 0.261),
                RowDefinitions = Linhas(0.846, 0.154)
            };
            raiz.Children.Add(frameBase);
            return raiz;
        }

        /// <summary>
        /// The 0.530 row gives most of the height to row 1, and the narrow 0.045 rows separate the
        /// two value rows at 3 and 5.
        /// </summary>
        private Grid CriarGradeNodo()
        {
            return new Grid
            {
                ColumnDefinitions = Colunas(0.100, 0.150, 0.020, 0.375, 0.020, 0.235, 0.100),
                RowDefinitions = Linhas(0.076, 0.530, 0.045, 0.114, 0.045, 0.114, 0.076)
            };
        }

        /// <summary>
        /// Row and column are set as Grid attached properties, so they take effect once the label
        /// is added to a Grid's Children.
        /// </summary>
        private static ProportionalLabel CriarRotulo(int linha, int coluna, string estilo, string texto)
        {
            var rotulo = new ProportionalLabel
            {
                StyleClass = new List<string> { estilo },
                Text = texto
            };
            Grid.SetRow(rotulo, linha);
            Grid.SetColumn(rotulo, coluna);
            return rotulo;
        }
        #endregion
    }
}
