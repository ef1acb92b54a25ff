/*
 * Builds in code the view tree for the tank and disc operation screen, as part of the Root page. A
 * root grid holds an operation frame, which contains a product frame (tank gauge, real and
 * theoretical dose readouts, fixed and variable rate labels) and a discs frame with two disc
 * frames. Every binding uses the page itself as its source and reads paths under
 * ModeloApresentacao. Tapping the tank gauge or the transparent overlay on it runs the
 * BtnTanqueOperacao command, and the overlay also raises TapRootTanque. Colours and the converter
 * are looked up through BuscarRecurso, which searches page resources before application resources.
 */
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Verion.Presentation.View.UseCase;
using Verion.Presentation.View.Components.XamarinForms;
using Verion.Presentation.View.Layout.XamarinForms.Controls;
using BasicFertil.Core.ViewModel;
using BasicFertil.Traducao;

namespace BasicFertil.View
{

    public partial class Root : ContentPage, PresenterBase<RootViewModel, Verion.Void, Verion.Void>
    {

        /// <summary>
        /// Returns the root grid without attaching it to the page, so the caller must place it.
        /// Each call builds a new set of controls and adds another TapRootTanque subscription.
        /// </summary>
        private Grid CriarTemplateOperacaoTanqueComDisco()
        {
            var frmOperacaoTanque = new Frame
            {
                StyleId = "frmOperacaoTanque",
                HasShadow = false
            };
            // In gradeProduto this frame takes column 3, the 0.349-wide centre column, across all
            // five rows, so the tank fills the full height between the doses frame and the rate
            // frames.
            Grid.SetRowSpan(frmOperacaoTanque, 5);
            Grid.SetColumn(frmOperacaoTanque, 3);
            // The converter is resolved once, while the tree is built, so a missing
            // "ConverterNodoBranco" key fails here rather than when the binding updates.
            frmOperacaoTanque.SetBinding(VisualElement.BackgroundColorProperty,
                new Binding("ModeloApresentacao.OperacaoEstadoBtnTanque",
                    converter: BuscarRecurso<IValueConverter>("ConverterNodoBranco"),
                    source: this));

            // The gauge sits in row 1 (0.938) of gradeTanque, below a thin 0.043 row. It is bound
            // to the current level and to the configured tank capacity.
            var tankSpreader = new TankSpreaderUI
            {
                StyleId = "tankSpreader"
            };
            Grid.SetRow(tankSpreader, 1);
            tankSpreader.SetBinding(TankSpreaderUI.TankCurrentProperty,
                new Binding("ModeloApresentacao.TankCurrent", source: this));
            tankSpreader.SetBinding(TankSpreaderUI.TankSizeProperty,
                new Binding("ModeloApresentacao.ControladorDoFertilViewModel.Configuracao.CapacidadeDoTanque", source: this));

            // This recognizer sets no CommandParameter, so the command receives null when the
            // gauge itself is tapped.
            var toqueTanque = new TapGestureRecognizer();
            toqueTanque.SetBinding(TapGestureRecognizer.CommandProperty,
                new Binding("ModeloApresentacao.BtnTanqueOperacao", source: this));
            tankSpreader.GestureRecognizers.Add(toqueTanque);

            // The overlay spans both rows of gradeTanque and is added after tankSpreader, so it
            // lies above the gauge in drawing order.
            var frameToqueTanque = new Frame
            {
                BackgroundColor = Color.Transparent
            };
            Grid.SetRowSpan(frameToqueTanque, 2);

            // The overlay passes the string "1" to the same command that the gauge tap uses.
            var toqueFrameTanque = new TapGestureRecognizer
            {
                CommandParameter = "1"
            };
            toqueFrameTanque.SetBinding(TapGestureRecognizer.CommandProperty,
                new Binding("ModeloApresentacao.BtnTanqueOperacao", source: this));
            // The handler is added with += and never removed here, so every build of the template
            // adds one more subscription.
            toqueFrameTanque.Tapped += this.TapRootTanque;
            frameToqueTanque.GestureRecognizers.Add(toqueFrameTanque);

            var gradeTanque = new Grid
            {
                RowDefinitions = Linhas(0.043, 0.938)
            };
            gradeTanque.Children.Add(tankSpreader);
            gradeTanque.Children.Add(frameToqueTanque);
            frmOperacaoTanque.Content = gradeTanque;

            // The columns are image (0.184), gap, value (0.476), gap and unit (0.288). Row 0 holds
            // the real dose, row 2 the theoretical dose, and row 1 (0.190) is a spacer.
            var gradeDoses = new Grid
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
            gradeDoses.Children.Add(imagemDoseReal);

            var valorDoseReal = new ProportionalLabel
            {
                StyleClass = new List<string> { "Fonte38BoldCenter" }
            };
            // N2 shows two decimals with the current culture's group separator, for example 1234.5
            // becomes "1,234.50" under en-US.
            valorDoseReal.SetBinding(ProportionalLabel.TextProperty, new Binding("ModeloApresentacao.ControladorDoFertilViewModel.DoseAplicada", stringFormat: "{0:N2}", source: this));
            Grid.SetRow(valorDoseReal, 0);
            Grid.SetColumn(valorDoseReal, 2);
            gradeDoses.Children.Add(valorDoseReal);

            // The real and theoretical doses share the same unit text from ListaTextos.
            var siglaDoseReal = new ProportionalLabel
            {
                StyleClass = new List<string> { "Fonte28Center" },
                Text = ListaTextos.OperacaoRootDoseSigla
            };
            Grid.SetRow(siglaDoseReal, 0);
            Grid.SetColumn(siglaDoseReal, 4);
            gradeDoses.Children.Add(siglaDoseReal);

            var imagemDoseTeorica = new ImageVerion
            {
                Source = ImageSource.FromFile("BasicFertil.Imagens.icone_dose_teorica.png")
            };
            Grid.SetRow(imagemDoseTeorica, 2);
            Grid.SetColumn(imagemDoseTeorica, 0);
            gradeDoses.Children.Add(imagemDoseTeorica);

            var valorDoseTeorica = new ProportionalLabel
            {
                StyleClass = new List<string> { "Fonte38BoldCenter" }
            };
            valorDoseTeorica.SetBinding(ProportionalLabel.TextProperty, new Binding("ModeloApresentacao.ControladorDoFertilViewModel.Configuracao.DoseTeorica", stringFormat: "{0:N2}", source: this));
            Grid.SetRow(valorDoseTeorica, 2);
            Grid.SetColumn(valorDoseTeorica, 2);
            gradeDoses.Children.Add(valorDoseTeorica);

            var siglaDoseTeorica = new ProportionalLabel
            {
                StyleClass = new List<string> { "Fonte28Center" },
                Text = ListaTextos.OperacaoRootDoseSigla
            };
            Grid.SetRow(siglaDoseTeorica, 2);
            Grid.SetColumn(siglaDoseTeorica, 4);
            gradeDoses.Children.Add(siglaDoseTeorica);

            var frameDoses = new Frame
            {
                StyleClass = new List<string> { "FramePadraoProduto" },
                Content = gradeDoses
            };
            // The doses frame spans rows 1 to 3 of column 1, lining up with the two rate frames
            // that sit in rows 1 and 3 on the opposite side.
            Grid.SetRow(frameDoses, 1);
            Grid.SetRowSpan(frameDoses, 3);
            Grid.SetColumn(frameDoses, 1);

            // The fixed and variable rate frames carry only static text, with no binding or
            // gesture.
            var frameTaxaFixa = new Frame
            {
                BackgroundColor = BuscarRecurso<Color>("BgFrameTanque"),
                StyleClass = new List<string> { "FrameBtnDose" },
                Content = new ProportionalLabel
                {
                    StyleClass = new List<string> { "Fonte28Center" },
                    Text = ListaTextos.OperacaoRootTaxaFixa
                }
            };
            Grid.SetRow(frameTaxaFixa, 1);
            Grid.SetColumn(frameTaxaFixa, 5);

            var frameTaxaVariada = new Frame
            {
                BackgroundColor = BuscarRecurso<Color>("BgFrameTanque"),
                StyleClass = new List<string> { "FrameBtnDose" },
                Content = new ProportionalLabel
                {
                    StyleClass = new List<string> { "Fonte28Center" },
                    Text = ListaTextos.OperacaoRootTaxaVariada
                }
            };
            Grid.SetRow(frameTaxaVariada, 3);
            Grid.SetColumn(frameTaxaVariada, 5);

            // The 0.101 row at index 2 separates the two rate frames. The outer 0.021 and 0.025
            // columns act as side margins.
            var gradeProduto = new Grid
            {
                ColumnDefinitions = Colunas(0.021, 0.268, 0.036, 0.349, 0.036, 0.268, 0.025),
                RowDefinitions = Linhas(0.235, 0.215, 0.101, 0.215, 0.235)
            };
            gradeProduto.Children.Add(frmOperacaoTanque);
            gradeProduto.Children.Add(frameDoses);
            gradeProduto.Children.Add(frameTaxaFixa);
            gradeProduto.Children.Add(frameTaxaVariada);

            var frameProduto = new Frame
            {
                StyleClass = new List<string> { "FramePadraoProduto" },
                Content = gradeProduto
            };
            // The product area takes row 0 of gradeOperacao, the 0.820 share of the height.
            Grid.SetRow(frameProduto, 0);
            Grid.SetColumn(frameProduto, 0);
            Grid.SetColumnSpan(frameProduto, 5);

            // The two disc frames go in columns 1 and 3 of gradeDiscos. The 0.296 outer columns
            // and the 0.021 middle gap centre them.
            var discoEsquerdo = new Frame
            {
                StyleClass = new List<string> { "FrameDiscoTanque" }
            };
            Grid.SetColumn(discoEsquerdo, 1);

            var discoDireito = new Frame
            {
                StyleClass = new List<string> { "FrameDiscoTanque" }
            };
            Grid.SetColumn(discoDireito, 3);

            var gradeDiscos = new Grid
            {
                ColumnDefinitions = Colunas(0.296, 0.193, 0.021, 0.193, 0.296),
                RowDefinitions = Linhas(1)
            };
            gradeDiscos.Children.Add(discoEsquerdo);
            gradeDiscos.Children.Add(discoDireito);

            var frameDiscos = new Frame
            {
                StyleClass = new List<string> { "FramePadraoProduto" },
                Content = gradeDiscos
            };
            // The discs frame takes row 2 (0.077) of gradeOperacao. Rows 1 and 3 stay empty as
            // spacing.
            Grid.SetRow(frameDiscos, 2);
            Grid.SetColumn(frameDiscos, 0);
            Grid.SetColumnSpan(frameDiscos, 5);

            var gradeOperacao = new Grid
            {
                ColumnDefinitions = Colunas(0.468, 0.021, 0.468),
                RowDefinitions = Linhas(0.820, 0.052, 0.077, 0.051)
            };
            gradeOperacao.Children.Add(frameProduto);
            gradeOperacao.Children.Add(frameDiscos);

            var frameOperacao = new Frame
            {
                BackgroundColor = BuscarRecurso<Color>("BgFrameTanque"),
                StyleClass = new List<string> { "FramePadraoOperacao" },
                Content = gradeOperacao
            };

            // Only row 0 (0.822) is filled. Row 1 (0.177) is left empty by this template.
            var gradeRaiz = new Grid
            {
                RowDefinitions = Linhas(0.822, 0.177)
            };
            gradeRaiz.Children.Add(frameOperacao);

            return gradeRaiz;
        }

        /// <summary>
        /// Resolves a resource by key and casts it to T. Page resources take precedence, so a
        /// page-level key overrides an application-level key with the same name.
        /// </summary>
        private T BuscarRecurso<T>(string chave)
        {
            // Checking for null first keeps TryGetValue from being called on a page without its
            // own dictionary.
            if (this.Resources != null && this.Resources.TryGetValue(chave, out var valor))
                return (T)valor;

            // When the key is not found at the page level, the application dictionary's indexer
            // throws KeyNotFoundException if the key is also absent there. A value of another type
            // fails the cast with InvalidCastException.
            return (T)Application.Current.Resources[chave];
        }
    }

}
