/*
 * Builds in code the operation screen for a tank with section cut. The screen is a nested tree of
 * grids and frames holding a tank gauge, the applied and theoretical dose readouts, two dose
 * frames and two section frames. Every binding uses this page as its source and reads a path under
 * ModeloApresentacao. The tank area has two tap recognizers that are bound to the same command.
 * The returned grid gets its own name scope, so the tank frame and gauge can be found by name
 * inside it.
 */
using System.Collections.Generic;
using BasicFertil.Core.ViewModel;
using BasicFertil.Traducao;
using Verion.Presentation.View.Components.XamarinForms;
using Verion.Presentation.View.Layout.XamarinForms.Controls;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace BasicFertil.View
{
    public partial class Root : ContentPage, PresenterBase<RootViewModel, Verion.Void, Verion.Void>
    {
        /// <summary>
        /// Builds the tree from the inside out. Each inner grid is filled first, then set as the
        /// Content of its frame, and that frame is added to the enclosing grid. The method returns
        /// the outermost grid.
        /// </summary>
        private Grid CriarTemplateOperacaoTanqueComCorte()
        {
            // Two rows, with proportions adding up to 1 (0.894 + 0.106). frameOperacao gets no
            // Grid.SetRow, so it stays in row 0, and this method leaves the lower row empty.
            var gradeTemplate = new Grid
            {
                RowDefinitions = Linhas(0.894, 0.106)
            };

            var frameOperacao = new Frame
            {
                BackgroundColor = (Color)ObterRecurso("BgFrameTanque"),
                StyleClass = new List<string> { "FramePadraoOperacao" }
            };

            // Columns 0 and 4 are thin margins, and columns 1 and 3 are the two wide halves with
            // column 2 as the gap between them. The product frame uses row 0 and the section strip
            // uses row 2; rows 1 and 3 are spacers.
            var gradeOperacao = new Grid
            {
                ColumnDefinitions = Colunas(0.021, 0.474, 0.009, 0.474, 0.021),
                RowDefinitions = Linhas(0.754, 0.047, 0.152, 0.047)
            };

            var frameProduto = new Frame
            {
                StyleClass = new List<string> { "FramePadraoProduto" }
            };
            Grid.SetRow(frameProduto, 0);
            Grid.SetColumn(frameProduto, 0);
            // Spanning all five columns lets the product frame ignore the side margins that the
            // section strip keeps.
            Grid.SetColumnSpan(frameProduto, 5);

            // Doses go in column 1, the tank in column 3 and the dose frames in column 5. The even
            // columns are gaps, and rows 0 and 4 act as top and bottom padding.
            var gradeProduto = new Grid
            {
                ColumnDefinitions = Colunas(0.021, 0.268, 0.036, 0.349, 0.036, 0.268, 0.025),
                RowDefinitions = Linhas(0.235, 0.215, 0.101, 0.215, 0.235)
            };

            var frmOperacaoTanque = new Frame
            {
                StyleId = "frmOperacaoTanque",
                HasShadow = false
            };
            // With the row left at 0, a span of 5 makes the tank frame fill the full height of
            // column 3.
            Grid.SetRowSpan(frmOperacaoTanque, 5);
            Grid.SetColumn(frmOperacaoTanque, 3);
            // The background follows OperacaoEstadoBtnTanque through the ConverterNodoBranco
            // resource. It is not a fixed color like the other frames.
            frmOperacaoTanque.SetBinding(VisualElement.BackgroundColorProperty,
                new Binding("ModeloApresentacao.OperacaoEstadoBtnTanque",
                    converter: (IValueConverter)ObterRecurso("ConverterNodoBranco"),
                    source: this));

            // Row 0 is a small top gap above the gauge in row 1. The transparent overlay below
            // spans both rows.
            var gradeTanque = new Grid
            {
                RowDefinitions = Linhas(0.043, 0.938)
            };

            var tankSpreader = new TankSpreaderUI
            {
                StyleId = "tankSpreader"
            };
            Grid.SetRow(tankSpreader, 1);
            tankSpreader.SetBinding(TankSpreaderUI.TankCurrentProperty,
                new Binding("ModeloApresentacao.TankCurrent", source: this));
            // The gauge compares TankCurrent against the tank capacity taken from the controller
            // configuration, which is bound as TankSize.
            tankSpreader.SetBinding(TankSpreaderUI.TankSizeProperty,
                new Binding("ModeloApresentacao.ControladorDoFertilViewModel.Configuracao.CapacidadeDoTanque", source: this));

            var toqueTanque = new TapGestureRecognizer();
            // Tapping the gauge itself runs the tank command with no CommandParameter.
            toqueTanque.SetBinding(TapGestureRecognizer.CommandProperty,
                new Binding("ModeloApresentacao.BtnTanqueOperacao", source: this));
            tankSpreader.GestureRecognizers.Add(toqueTanque);
            gradeTanque.Children.Add(tankSpreader);

            // This frame is added to gradeTanque after the gauge and covers the same cells, so it
            // lies above the gauge.
            var frameToqueTanque = new Frame
            {
                BackgroundColor = Color.Transparent
            };
            Grid.SetRowSpan(frameToqueTanque, 2);

            var toqueFrameTanque = new TapGestureRecognizer
            {
                CommandParameter = "1"
            };
            // This binds the same command as the gauge recognizer, but here it passes "1" as the
            // parameter.
            toqueFrameTanque.SetBinding(TapGestureRecognizer.CommandProperty,
                new Binding("ModeloApresentacao.BtnTanqueOperacao", source: this));
            // TapRootTanque runs on each tap of the overlay, in addition to the bound command.
            toqueFrameTanque.Tapped += TapRootTanque;
            frameToqueTanque.GestureRecognizers.Add(toqueFrameTanque);
            gradeTanque.Children.Add(frameToqueTanque);

            frmOperacaoTanque.Content = gradeTanque;
            gradeProduto.Children.Add(frmOperacaoTanque);

            var frameDoses = new Frame
            {
                StyleClass = new List<string> { "FramePadraoProduto" }
            };
            Grid.SetRow(frameDoses, 1);
            Grid.SetRowSpan(frameDoses, 3);
            // Placed in rows 1 to 3 of column 1, so rows 0 and 4 of the product grid stay as
            // padding around it.
            Grid.SetColumn(frameDoses, 1);

            // Icons go in column 0, values in column 2 and units in column 4. The real dose uses
            // row 0, the theoretical dose uses row 2, and row 1 separates them.
            var gradeDoses = new Grid
            {
                ColumnDefinitions = Colunas(0.184, 0.026, 0.476, 0.026, 0.288),
                RowDefinitions = Linhas(0.291, 0.190, 0.291)
            };

            var imagemDoseReal = new ImageVerion
            {
                Source = "BasicFertil.Imagens.icone_dose_real.png"
            };
            Grid.SetRow(imagemDoseReal, 0);
            Grid.SetColumn(imagemDoseReal, 0);
            gradeDoses.Children.Add(imagemDoseReal);

            var rotuloDoseReal = CriarRotulo("", "Fonte38BoldCenter");
            // The empty text is only the starting value; the binding replaces it. The N2 format
            // gives two decimals, so 12.5 shows as "12.50" with the current culture's separator.
            rotuloDoseReal.SetBinding(ProportionalLabel.TextProperty, new Binding("ModeloApresentacao.ControladorDoFertilViewModel.DoseAplicada", stringFormat: "{0:N2}", source: this));
            Grid.SetRow(rotuloDoseReal, 0);
            Grid.SetColumn(rotuloDoseReal, 2);
            gradeDoses.Children.Add(rotuloDoseReal);

            var rotuloSiglaDoseReal = CriarRotulo(ListaTextos.OperacaoRootDoseSigla, "Fonte28Center");
            Grid.SetRow(rotuloSiglaDoseReal, 0);
            Grid.SetColumn(rotuloSiglaDoseReal, 4);
            gradeDoses.Children.Add(rotuloSiglaDoseReal);

            var imagemDoseTeorica = new ImageVerion
            {
                Source = "BasicFertil.Imagens.icone_dose_teorica.png"
            };
            Grid.SetRow(imagemDoseTeorica, 2);
            Grid.SetColumn(imagemDoseTeorica, 0);
            gradeDoses.Children.Add(imagemDoseTeorica);

            var rotuloDoseTeorica = CriarRotulo("", "Fonte38BoldCenter");
            // Unlike the applied dose, the theoretical dose comes from the configuration, but it
            // uses the same two-decimal format.
            rotuloDoseTeorica.SetBinding(ProportionalLabel.TextProperty, new Binding("ModeloApresentacao.ControladorDoFertilViewModel.Configuracao.DoseTeorica", stringFormat: "{0:N2}", source: this));
            Grid.SetRow(rotuloDoseTeorica, 2);
            Grid.SetColumn(rotuloDoseTeorica, 2);
            gradeDoses.Children.Add(rotuloDoseTeorica);

            var rotuloSiglaDoseTeorica = CriarRotulo(ListaTextos.OperacaoRootDoseSigla, "Fonte28Center");
            Grid.SetRow(rotuloSiglaDoseTeorica, 2);
            Grid.SetColumn(rotuloSiglaDoseTeorica, 4);
            gradeDoses.Children.Add(rotuloSiglaDoseTeorica);

            frameDoses.Content = gradeDoses;
            gradeProduto.Children.Add(frameDoses);

            // The Dose 1 and Dose 2 frames sit in rows 1 and 3 of column 5. They only show a label
            // and get no gesture recognizer in this method.
            var frameDose1 = new Frame
            {
                BackgroundColor = (Color)ObterRecurso("BgFrameTanque"),
                StyleClass = new List<string> { "FrameBtnDose" },
                Content = CriarRotulo(ListaTextos.OperacaoRootDose1, "Fonte28Center")
            };
            Grid.SetRow(frameDose1, 1);
            Grid.SetColumn(frameDose1, 5);
            gradeProduto.Children.Add(frameDose1);

            var frameDose2 = new Frame
            {
                BackgroundColor = (Color)ObterRecurso("BgFrameTanque"),
                StyleClass = new List<string> { "FrameBtnDose" },
                Content = CriarRotulo(ListaTextos.OperacaoRootDose2, "Fonte28Center")
            };
            Grid.SetRow(frameDose2, 3);
            Grid.SetColumn(frameDose2, 5);
            gradeProduto.Children.Add(frameDose2);

            frameProduto.Content = gradeProduto;
            gradeOperacao.Children.Add(frameProduto);

            // Columns 0, 2, 4 and 6 each take 0.243, with 0.009 gaps between them. Each section
            // spans three columns (0 to 2 and 4 to 6), so column 3 is the gap between the two
            // sections.
            var gradeSecoes = new Grid
            {
                ColumnDefinitions = Colunas(0.243, 0.009, 0.243, 0.009, 0.243, 0.009, 0.243)
            };
            Grid.SetRow(gradeSecoes, 2);
            Grid.SetColumn(gradeSecoes, 1);
            // Row 2, columns 1 to 3 places the section strip inside the outer margins, just below
            // the product frame.
            Grid.SetColumnSpan(gradeSecoes, 3);

            var frameSecao1 = new Frame
            {
                StyleClass = new List<string> { "FrameVerdeSemBordas", "FramePadraoOperacao" },
                Content = CriarRotulo(ListaTextos.OperacaoRootSecao1, "LabelBranco", "Fonte20Center")
            };
            Grid.SetColumn(frameSecao1, 0);
            Grid.SetColumnSpan(frameSecao1, 3);
            gradeSecoes.Children.Add(frameSecao1);

            var frameSecao2 = new Frame
            {
                StyleClass = new List<string> { "FrameVerdeSemBordas", "FramePadraoOperacao" },
                Content = CriarRotulo(ListaTextos.OperacaoRootSecao2, "LabelBranco", "Fonte20Center")
            };
            Grid.SetColumn(frameSecao2, 4);
            Grid.SetColumnSpan(frameSecao2, 3);
            gradeSecoes.Children.Add(frameSecao2);

            gradeOperacao.Children.Add(gradeSecoes);

            frameOperacao.Content = gradeOperacao;
            gradeTemplate.Children.Add(frameOperacao);

            // Elements built in code are not registered in any name scope. Registering these two
            // makes FindByName on the template resolve them, and the names match their StyleIds.
            var escopoDeNomes = new NameScope();
            NameScope.SetNameScope(gradeTemplate, escopoDeNomes);
            ((INameScope)escopoDeNomes).RegisterName("frmOperacaoTanque", frmOperacaoTanque);
            ((INameScope)escopoDeNomes).RegisterName("tankSpreader", tankSpreader);

            return gradeTemplate;
        }

        /// <summary>
        /// Copies the style classes into a new list and sets the text. params lets callers pass
        /// several classes, for example "LabelBranco" and "Fonte20Center"; passing none gives an
        /// empty class list.
        /// </summary>
        private static ProportionalLabel CriarRotulo(string texto, params string[] classes)
        {
            return new ProportionalLabel
            {
                StyleClass = new List<string>(classes),
                Text = texto
            };
        }
    }
}
