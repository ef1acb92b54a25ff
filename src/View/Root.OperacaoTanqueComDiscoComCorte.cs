/*
 * Builds the view tree for a tank operation panel in code and returns its outer Frame. Nested
 * Grids divide each area by proportional row and column sizes. Each child gets its Grid row,
 * column and spans before it is added, so those values, not the order of adding, fix where it
 * sits. Controls get data only through bindings whose source is RootView and whose paths start at
 * ModeloApresentacao. Taps on the tank reach the BtnTanqueOperacao command and the TapRootTanque
 * handler.
 */
using BasicFertil.Core.ViewModel;
using BasicFertil.Core.Estados;
using BasicFertil.Traducao;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Verion.Mathematics.Infrastructure;
using Verion.Presentation.View.Components.XamarinForms;
using Verion.Presentation.View.Layout.XamarinForms.Controls;
using Verion.Presentation.View.UseCase;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static BasicFertil.Traducao.ListaTextos;
namespace BasicFertil.View
{
    public partial class Root : ContentPage, PresenterBase<RootViewModel, Verion.Void, Verion.Void>
    {
        /// <summary>
        /// Builds from the inside out: the tank gauge, the dose block and the dose tiles go into
        /// gridProduto. That grid, the disk row and the section strip then go into gridOperacao
        /// inside the returned Frame. Each call creates a new set of controls.
        /// </summary>
        private Frame CriarTemplateOperacaoTanqueComDiscoComCorte()
        {
            var frmOperacaoTanque = new Frame
            {
                StyleId = "frmOperacaoTanque",
                HasShadow = false
            };
            // Spans all five rows of gridProduto at column 3, the 0.349 middle column between the
            // two 0.036 gaps, so the tank fills the product area's full height.
            Grid.SetRowSpan(frmOperacaoTanque, 5);
            Grid.SetColumn(frmOperacaoTanque, 3);
            // The background follows OperacaoEstadoBtnTanque through the ConverterNodoBranco
            // resource; the cast throws InvalidCastException if that resource is of another type.
            frmOperacaoTanque.SetBinding(VisualElement.BackgroundColorProperty,
                new Binding("ModeloApresentacao.OperacaoEstadoBtnTanque",
                    converter: (IValueConverter)ObterRecurso("ConverterNodoBranco"),
                    source: RootView));

            // A thin top strip and the gauge row; the gauge goes in row 1, while the touch overlay
            // added later covers both rows.
            var gridTanque = new Grid
            {
                RowDefinitions = Linhas(0.043, 0.938)
            };

            var tankSpreader = new TankSpreaderUI
            {
                StyleId = "tankSpreader"
            };
            Grid.SetRow(tankSpreader, 1);
            // Level and size are bound separately: TankCurrent comes from the presentation model
            // and TankSize from the configured tank capacity, so either can change on its own.
            tankSpreader.SetBinding(TankSpreaderUI.TankCurrentProperty,
                new Binding("ModeloApresentacao.TankCurrent", source: RootView));
            tankSpreader.SetBinding(TankSpreaderUI.TankSizeProperty,
                new Binding("ModeloApresentacao.ControladorDoFertilViewModel.Configuracao.CapacidadeDoTanque", source: RootView));
            // This recognizer sends the command with a null parameter, unlike the overlay below,
            // which passes "1".
            var tapTanque = new TapGestureRecognizer();
            tapTanque.SetBinding(TapGestureRecognizer.CommandProperty,
                new Binding("ModeloApresentacao.BtnTanqueOperacao", source: RootView));
            tankSpreader.GestureRecognizers.Add(tapTanque);
            gridTanque.Children.Add(tankSpreader);

            // A transparent frame added after the gauge in the same grid, so it lies above it and
            // covers the whole tank area, top strip included.
            var frameToqueTanque = new Frame
            {
                BackgroundColor = Color.Transparent
            };
            Grid.SetRowSpan(frameToqueTanque, 2);
            var tapFrameTanque = new TapGestureRecognizer
            {
                CommandParameter = "1"
            };
            tapFrameTanque.SetBinding(TapGestureRecognizer.CommandProperty,
                new Binding("ModeloApresentacao.BtnTanqueOperacao", source: RootView));
            // A tap on the overlay feeds both the bound command with parameter "1" and the
            // TapRootTanque handler.
            tapFrameTanque.Tapped += TapRootTanque;
            frameToqueTanque.GestureRecognizers.Add(tapFrameTanque);
            gridTanque.Children.Add(frameToqueTanque);

            frmOperacaoTanque.Content = gridTanque;

            // Column 0 holds the icons, column 2 the values and column 4 the unit text, with 0.026
            // gaps between them; row 0 is the applied dose, row 2 the theoretical dose, and row 1
            // is spacing.
            var gridDose = new Grid
            {
                ColumnDefinitions = Colunas(0.184, 0.026, 0.476, 0.026, 0.288),
                RowDefinitions = Linhas(0.291, 0.190, 0.291)
            };

            var imagemDoseReal = new ImageVerion
            {
                Source = ImageSource.FromFile("BasicFertil.Imagens.icone_dose_real.png")
            };
            Grid.SetRow(imagemDoseReal, 0);
            Grid.SetColumn(imagemDoseReal, 0);
            gridDose.Children.Add(imagemDoseReal);

            var labelDoseReal = new ProportionalLabel
            {
                StyleClass = new List<string> { "Fonte38BoldCenter" }
            };
            // N2 gives two decimals with the current culture's separators; for example 1234.5
            // shows as 1,234.50 under en-US and 1.234,50 under pt-BR.
            labelDoseReal.SetBinding(ProportionalLabel.TextProperty, new Binding("ModeloApresentacao.ControladorDoFertilViewModel.DoseAplicada", stringFormat: "{0:N2}", source: RootView));
            Grid.SetRow(labelDoseReal, 0);
            Grid.SetColumn(labelDoseReal, 2);
            gridDose.Children.Add(labelDoseReal);

            var labelSiglaDoseReal = new ProportionalLabel
            {
                StyleClass = new List<string> { "Fonte28Center" },
                Text = OperacaoRootDoseSigla
            };
            Grid.SetRow(labelSiglaDoseReal, 0);
            Grid.SetColumn(labelSiglaDoseReal, 4);
            gridDose.Children.Add(labelSiglaDoseReal);

            var imagemDoseTeorica = new ImageVerion
            {
                Source = ImageSource.FromFile("BasicFertil.Imagens.icone_dose_teorica.png")
            };
            Grid.SetRow(imagemDoseTeorica, 2);
            Grid.SetColumn(imagemDoseTeorica, 0);
            gridDose.Children.Add(imagemDoseTeorica);

            var labelDoseTeorica = new ProportionalLabel
            {
                StyleClass = new List<string> { "Fonte38BoldCenter" }
            };
            // The theoretical dose is read from the configuration rather than the controller's
            // applied value, with the same two-decimal format.
            labelDoseTeorica.SetBinding(ProportionalLabel.TextProperty, new Binding("ModeloApresentacao.ControladorDoFertilViewModel.Configuracao.DoseTeorica", stringFormat: "{0:N2}", source: RootView));
            Grid.SetRow(labelDoseTeorica, 2);
            Grid.SetColumn(labelDoseTeorica, 2);
            gridDose.Children.Add(labelDoseTeorica);

            var labelSiglaDoseTeorica = new ProportionalLabel
            {
                StyleClass = new List<string> { "Fonte28Center" },
                Text = OperacaoRootDoseSigla
            };
            Grid.SetRow(labelSiglaDoseTeorica, 2);
            Grid.SetColumn(labelSiglaDoseTeorica, 4);
            gridDose.Children.Add(labelSiglaDoseTeorica);

            var frameDose = new Frame
            {
                StyleClass = new List<string> { "FramePadraoProduto" },
                Content = gridDose
            };
            // Rows 1 to 3 at column 1 put the dose block left of the tank, level with the two dose
            // tiles on the right.
            Grid.SetRow(frameDose, 1);
            Grid.SetRowSpan(frameDose, 3);
            Grid.SetColumn(frameDose, 1);

            var frameDose1 = new Frame
            {
                BackgroundColor = (Color)ObterRecurso("BgFrameTanque"),
                StyleClass = new List<string> { "FrameBtnDose" },
                Content = new ProportionalLabel
                {
                    StyleClass = new List<string> { "Fonte28Center" },
                    Text = OperacaoRootDose1
                }
            };
            // The two dose tiles sit in column 5, right of the tank, on rows 1 and 3, with row 2
            // as the gap; each shows a fixed label.
            Grid.SetRow(frameDose1, 1);
            Grid.SetColumn(frameDose1, 5);

            var frameDose2 = new Frame
            {
                BackgroundColor = (Color)ObterRecurso("BgFrameTanque"),
                StyleClass = new List<string> { "FrameBtnDose" },
                Content = new ProportionalLabel
                {
                    StyleClass = new List<string> { "Fonte28Center" },
                    Text = OperacaoRootDose2
                }
            };
            Grid.SetRow(frameDose2, 3);
            Grid.SetColumn(frameDose2, 5);

            var gridProduto = new Grid
            {
                ColumnDefinitions = Colunas(0.021, 0.268, 0.036, 0.349, 0.036, 0.268, 0.025),
                RowDefinitions = Linhas(0.235, 0.215, 0.101, 0.215, 0.235)
            };
            // These four children use separate cells, so the order of adding does not change the
            // layout.
            gridProduto.Children.Add(frmOperacaoTanque);
            gridProduto.Children.Add(frameDose);
            gridProduto.Children.Add(frameDose1);
            gridProduto.Children.Add(frameDose2);

            var frameProduto = new Frame
            {
                StyleClass = new List<string> { "FramePadraoProduto" },
                Content = gridProduto
            };
            // Row 0 of gridOperacao is its 0.673 share of the height; the frame spans all five
            // columns, outer 0.021 margins included.
            Grid.SetRow(frameProduto, 0);
            Grid.SetColumn(frameProduto, 0);
            Grid.SetColumnSpan(frameProduto, 5);

            var frameDisco1 = new Frame
            {
                StyleClass = new List<string> { "FrameDiscoTanque" }
            };
            Grid.SetColumn(frameDisco1, 1);

            var frameDisco2 = new Frame
            {
                StyleClass = new List<string> { "FrameDiscoTanque" }
            };
            Grid.SetColumn(frameDisco2, 3);

            // Disk frames go in columns 1 and 3, centered by the 0.296 side columns and split by a
            // 0.021 gap; they carry only a style.
            var gridDiscos = new Grid
            {
                ColumnDefinitions = Colunas(0.296, 0.193, 0.021, 0.193, 0.296),
                RowDefinitions = Linhas(1)
            };
            gridDiscos.Children.Add(frameDisco1);
            gridDiscos.Children.Add(frameDisco2);

            var frameDiscos = new Frame
            {
                StyleClass = new List<string> { "FramePadraoProduto" },
                Content = gridDiscos
            };
            Grid.SetRow(frameDiscos, 2);
            Grid.SetColumn(frameDiscos, 0);
            Grid.SetColumnSpan(frameDiscos, 5);

            // Seven columns: four 0.243 tiles at the even indexes 0, 2, 4 and 6, with 0.009 gaps
            // at the odd ones, matching the columns passed to CriarFrameSecao.
            var gridSecoes = new Grid
            {
                ColumnDefinitions = Colunas(0.243, 0.009, 0.243, 0.009, 0.243, 0.009, 0.243)
            };
            // Row 4 has 0.136 of the height; spanning columns 1 to 3 keeps the strip inside the
            // outer margins, unlike the two frames above.
            Grid.SetRow(gridSecoes, 4);
            Grid.SetColumn(gridSecoes, 1);
            Grid.SetColumnSpan(gridSecoes, 3);
            gridSecoes.Children.Add(CriarFrameSecao(0, OperacaoRootSecao1));
            gridSecoes.Children.Add(CriarFrameSecao(2, OperacaoRootSecao2));
            // The last two tiles get literal texts instead of values from the translation list.
            gridSecoes.Children.Add(CriarFrameSecao(4, "11"));
            gridSecoes.Children.Add(CriarFrameSecao(6, "12"));

            // Rows 0, 2 and 4 hold content, and rows 1, 3 and 5 are spacing.
            var gridOperacao = new Grid
            {
                ColumnDefinitions = Colunas(0.021, 0.474, 0.009, 0.474, 0.021),
                RowDefinitions = Linhas(0.673, 0.021, 0.064, 0.042, 0.136, 0.042)
            };
            gridOperacao.Children.Add(frameProduto);
            gridOperacao.Children.Add(frameDiscos);
            gridOperacao.Children.Add(gridSecoes);

            // The outer frame is returned with no Grid values set, so the caller places it.
            return new Frame
            {
                BackgroundColor = (Color)ObterRecurso("BgFrameTanque"),
                StyleClass = new List<string> { "FramePadraoOperacao" },
                Content = gridOperacao
            };
        }

        /// <summary>
        /// Makes one section tile and sets only its column; row and span keep their defaults, so
        /// the tile fills the single row of gridSecoes. The text is shown as given.
        /// </summary>
        private static Frame CriarFrameSecao(int coluna, string texto)
        {
            var frameSecao = new Frame
            {
                StyleClass = new List<string> { "FrameVerdeSemBordas", "FramePadraoOperacao" },
                Content = new ProportionalLabel
                {
                    StyleClass = new List<string> { "LabelBranco", "Fonte20Center" },
                    Text = texto
                }
            };
            Grid.SetColumn(frameSecao, coluna);
            return frameSecao;
        }
    }
}
