/*
 * Builds the tank operation panel of the Root page in code as a DataTemplate. Each instance is a
 * root grid holding a tank spreader control, the real and theoretical dose readouts, and two dose
 * buttons. Every changing value is bound to a path under ModeloApresentacao with the page itself
 * as the binding source, so the panel follows the page's presenter state and not the
 * BindingContext the template is given. Colours and converters come from ObterRecursoEstatico,
 * which looks in the page's resources first and then in the application's.
 */
using System;
using System.Collections.Generic;
using BasicFertil.Core.Estados;
using BasicFertil.Core.ViewModel;
using BasicFertil.Traducao;
using Verion.Presentation.View.Layout.XamarinForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Verion.Presentation.View.UseCase;
using Verion;
using ProportionalLabel = Verion.Presentation.View.Layout.XamarinForms.Controls.ProportionalLabel;
using ImageVerion = Verion.Presentation.View.Layout.XamarinForms.Controls.ImageVerion;
using TankSpreaderUI = Verion.Presentation.View.Components.XamarinForms.TankSpreaderUI;

namespace BasicFertil.View
{
    public partial class Root : global::Xamarin.Forms.ContentPage, global::Verion.Presentation.View.UseCase.PresenterBase<global::BasicFertil.Core.ViewModel.RootViewModel, global::Verion.Void, global::Verion.Void>
    {
        /// <summary>
        /// Returns a template rather than a view, so the same layout can be instantiated many times
        /// without sharing any controls.
        /// </summary>
        private DataTemplate CriarTemplateOperacaoTanque()
        {
            // The factory runs on every instantiation, so every control below, including the two
            // named ones, is created new for that instance.
            return new DataTemplate(() =>
            {
                var frmOperacaoTanque = new Frame();
                var tankSpreader = new TankSpreaderUI();

                var gridRaiz = new Grid();
                // A fresh name scope per instance keeps the names registered below apart between
                // instances; registering the same name twice in one scope would throw.
                var nomes = new global::Xamarin.Forms.Internals.NameScope();
                global::Xamarin.Forms.Internals.NameScope.SetNameScope(gridRaiz, nomes);
                ((global::Xamarin.Forms.Internals.INameScope)nomes).RegisterName("frmOperacaoTanque", frmOperacaoTanque);
                // StyleId takes the registered name only when nothing set it before, so an
                // existing StyleId is kept.
                if (frmOperacaoTanque.StyleId == null) frmOperacaoTanque.StyleId = "frmOperacaoTanque";
                ((global::Xamarin.Forms.Internals.INameScope)nomes).RegisterName("tankSpreader", tankSpreader);
                if (tankSpreader.StyleId == null) tankSpreader.StyleId = "tankSpreader";
                // Star rows split height by weight: at 1000 units tall, rows get 716 and 284.
                // frameOperacao is added without a row, so it sits in the first row.
                gridRaiz.RowDefinitions = (RowDefinitionCollection)new RowDefinitionCollectionTypeConverter().ConvertFromInvariantString("0.716*, 0.284*");

                var frameOperacao = new Frame
                {
                    BackgroundColor = (Color)ObterRecursoEstatico("BgFrameTanque"),
                    StyleClass = new List<string> { "FramePadraoOperacao" }
                };

                var gridOperacao = new Grid();
                // Weights for a margin, two wide halves, a narrow gap and a margin; they add to
                // 0.999, so each star share is its weight divided by that sum.
                gridOperacao.ColumnDefinitions = (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString("0.021*, 0.474*, 0.009*, 0.474*, 0.021*");
                // Star weights are normalised: 0.673 of 0.694 gives the first row about 97% of the
                // height.
                gridOperacao.RowDefinitions = (RowDefinitionCollection)new RowDefinitionCollectionTypeConverter().ConvertFromInvariantString("0.673*, 0.021*");

                var frameProduto = new Frame
                {
                    StyleClass = new List<string> { "FramePadraoProduto" }
                };
                Grid.SetRow(frameProduto, 0);
                Grid.SetColumn(frameProduto, 0);
                // Spanning all five columns places the product frame across the margins and the
                // gap as well.
                Grid.SetColumnSpan(frameProduto, 5);

                var gridProduto = new Grid();
                // Seven columns: the doses go in column 1, the tank in column 3 (the widest,
                // 0.349) and the dose buttons in column 5; the others are spacers.
                gridProduto.ColumnDefinitions = (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString("0.021*, 0.268*, 0.036*, 0.349*, 0.036*, 0.268*,0.025*");
                // The weights add to 1.0; the buttons take rows 1 and 3, and the doses frame spans
                // rows 1 to 3.
                gridProduto.RowDefinitions = (RowDefinitionCollection)new RowDefinitionCollectionTypeConverter().ConvertFromInvariantString("0.266*, 0.189*, 0.089*, 0.189*, 0.266*");

                // Tanque
                Grid.SetRowSpan(frmOperacaoTanque, 5);
                // The tank frame fills column 3 across all five rows of gridProduto.
                Grid.SetColumn(frmOperacaoTanque, 3);
                // The tank state passes through the ConverterNodoBranco resource to yield the
                // background colour; source: this makes the path resolve from the page.
                frmOperacaoTanque.SetBinding(VisualElement.BackgroundColorProperty,
                    new Binding("ModeloApresentacao.OperacaoEstadoBtnTanque", converter: (IValueConverter)ObterRecursoEstatico("ConverterNodoBranco"), source: this));
                frmOperacaoTanque.HasShadow = false;

                var gridTanque = new Grid();
                // A thin top row of 0.043 and a main row of 0.938; the spreader goes in the main
                // row.
                gridTanque.RowDefinitions = (RowDefinitionCollection)new RowDefinitionCollectionTypeConverter().ConvertFromInvariantString("0.043*,0.938*");

                Grid.SetRow(tankSpreader, 1);
                tankSpreader.SetBinding(VisualElement.BackgroundColorProperty,
                    new Binding("ModeloApresentacao.OperacaoEstadoBtnTanque", converter: (IValueConverter)ObterRecursoEstatico("ConverterNodoBranco"), source: this));
                // The current level and the tank capacity from the configuration are bound to
                // separate properties of the control.
                tankSpreader.SetBinding(TankSpreaderUI.TankCurrentProperty, new Binding("ModeloApresentacao.TankCurrent", source: this));
                tankSpreader.SetBinding(TankSpreaderUI.TankSizeProperty, new Binding("ModeloApresentacao.ControladorDoFertilViewModel.Configuracao.CapacidadeDoTanque", source: this));
                // Tapping the spreader runs BtnTanqueOperacao with no command parameter.
                var toqueTanque = new TapGestureRecognizer();
                toqueTanque.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ModeloApresentacao.BtnTanqueOperacao", source: this));
                tankSpreader.GestureRecognizers.Add(toqueTanque);
                gridTanque.Children.Add(tankSpreader);

                // This transparent frame spans both rows of gridTanque. It is added after the
                // spreader, so it is drawn over the spreader.
                var frameToqueTanque = new Frame
                {
                    BackgroundColor = Color.Transparent
                };
                Grid.SetRowSpan(frameToqueTanque, 2);
                // This recognizer both executes BtnTanqueOperacao with "1" as the parameter and
                // raises TapRootTanque.
                var toqueFrameTanque = new TapGestureRecognizer
                {
                    CommandParameter = "1"
                };
                toqueFrameTanque.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ModeloApresentacao.BtnTanqueOperacao", source: this));
                toqueFrameTanque.Tapped += TapRootTanque;
                frameToqueTanque.GestureRecognizers.Add(toqueFrameTanque);
                gridTanque.Children.Add(frameToqueTanque);

                // The tank frame gets its content before it goes into gridProduto.
                frmOperacaoTanque.Content = gridTanque;
                gridProduto.Children.Add(frmOperacaoTanque);

                // Doses real e teorica
                var frameDoses = new Frame
                {
                    StyleClass = new List<string> { "FramePadraoProduto" }
                };
                Grid.SetRow(frameDoses, 1);
                // The doses frame sits in column 1 and spans rows 1 to 3, beside the tank.
                Grid.SetRowSpan(frameDoses, 3);
                Grid.SetColumn(frameDoses, 1);

                var gridDoses = new Grid();
                // Columns hold an icon, a gap, the value, a gap and the unit sign. Row 0 holds the
                // real dose and row 2 the theoretical dose, with row 1 between them.
                gridDoses.ColumnDefinitions = (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString("0.184*, 0.026*, 0.476*, 0.026*, 0.288*");
                gridDoses.RowDefinitions = (RowDefinitionCollection)new RowDefinitionCollectionTypeConverter().ConvertFromInvariantString("0.291*, 0.190*, 0.291*");

                var imagemDoseReal = new ImageVerion
                {
                    Source = "BasicFertil.Imagens.icone_dose_real.png"
                };
                Grid.SetRow(imagemDoseReal, 0);
                Grid.SetColumn(imagemDoseReal, 0);
                gridDoses.Children.Add(imagemDoseReal);

                var labelDoseReal = new ProportionalLabel
                {
                    StyleClass = new List<string> { "Fonte38BoldCenter" }
                };
                // N2 shows two decimals with the current culture's group separator, so 1234.5
                // reads "1,234.50" under en-US.
                labelDoseReal.SetBinding(ProportionalLabel.TextProperty, new Binding("ModeloApresentacao.ControladorDoFertilViewModel.DoseAplicada", stringFormat: "{0:N2}", source: this));
                Grid.SetRow(labelDoseReal, 0);
                Grid.SetColumn(labelDoseReal, 2);
                gridDoses.Children.Add(labelDoseReal);

                // The unit sign is fixed text taken from ListaTextos when the template is
                // instantiated; it has no binding.
                var labelSiglaDoseReal = new ProportionalLabel
                {
                    StyleClass = new List<string> { "Fonte28Center" },
                    Text = ListaTextos.OperacaoRootDoseSigla
                };
                Grid.SetRow(labelSiglaDoseReal, 0);
                Grid.SetColumn(labelSiglaDoseReal, 4);
                gridDoses.Children.Add(labelSiglaDoseReal);

                var imagemDoseTeorica = new ImageVerion
                {
                    Source = "BasicFertil.Imagens.icone_dose_teorica.png"
                };
                Grid.SetRow(imagemDoseTeorica, 2);
                Grid.SetColumn(imagemDoseTeorica, 0);
                gridDoses.Children.Add(imagemDoseTeorica);

                var labelDoseTeorica = new ProportionalLabel
                {
                    StyleClass = new List<string> { "Fonte38BoldCenter" }
                };
                // The theoretical dose comes from the configuration and not from the controller's
                // applied dose, so the two rows can be compared.
                labelDoseTeorica.SetBinding(ProportionalLabel.TextProperty, new Binding("ModeloApresentacao.ControladorDoFertilViewModel.Configuracao.DoseTeorica", stringFormat: "{0:N2}", source: this));
                Grid.SetRow(labelDoseTeorica, 2);
                Grid.SetColumn(labelDoseTeorica, 2);
                gridDoses.Children.Add(labelDoseTeorica);

                var labelSiglaDoseTeorica = new ProportionalLabel
                {
                    StyleClass = new List<string> { "Fonte28Center" },
                    Text = ListaTextos.OperacaoRootDoseSigla
                };
                Grid.SetRow(labelSiglaDoseTeorica, 2);
                Grid.SetColumn(labelSiglaDoseTeorica, 4);
                gridDoses.Children.Add(labelSiglaDoseTeorica);

                frameDoses.Content = gridDoses;
                gridProduto.Children.Add(frameDoses);

                // Botoes de dose
                var frameDose1 = new Frame
                {
                    BackgroundColor = (Color)ObterRecursoEstatico("BgFrameTanque"),
                    StyleClass = new List<string> { "FrameBtnDose" }
                };
                // The first dose button sits in row 1 of column 5, level with the top of the doses
                // frame.
                Grid.SetRow(frameDose1, 1);
                Grid.SetColumn(frameDose1, 5);
                frameDose1.Content = new ProportionalLabel
                {
                    StyleClass = new List<string> { "Fonte28Center" },
                    Text = ListaTextos.OperacaoRootDose1
                };
                gridProduto.Children.Add(frameDose1);

                var frameDose2 = new Frame
                {
                    BackgroundColor = (Color)ObterRecursoEstatico("BgFrameTanque"),
                    StyleClass = new List<string> { "FrameBtnDose" }
                };
                // The second dose button sits in row 3 of the same column, leaving the 0.089 row
                // between the two buttons as space.
                Grid.SetRow(frameDose2, 3);
                Grid.SetColumn(frameDose2, 5);
                frameDose2.Content = new ProportionalLabel
                {
                    StyleClass = new List<string> { "Fonte28Center" },
                    Text = ListaTextos.OperacaoRootDose2
                };
                gridProduto.Children.Add(frameDose2);

                // The tree is assembled from the inside out: product grid into its frame, frame
                // into gridOperacao, then into frameOperacao and gridRaiz.
                frameProduto.Content = gridProduto;
                gridOperacao.Children.Add(frameProduto);
                frameOperacao.Content = gridOperacao;
                gridRaiz.Children.Add(frameOperacao);
                // gridRaiz is returned as the template's root view and carries the name scope set
                // up above.
                return gridRaiz;
            });
        }

        /// <summary>
        /// Returns the resource stored under chave, or throws when neither resource dictionary
        /// holds it. Callers cast the result, so a value of the wrong type fails there with an
        /// invalid cast.
        /// </summary>
        private object ObterRecursoEstatico(string chave)
        {
            // The page's own dictionary is checked first, so a key defined on the page overrides
            // the same key at application level.
            if (Resources != null && Resources.TryGetValue(chave, out var valor))
                return valor;
            // The null-conditional guards against a missing current application or missing
            // resources; the shared valor is overwritten only on success.
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(chave, out valor))
                return valor;
            // Failing loudly here surfaces a misspelled or missing key when the template is
            // instantiated, rather than as a null that a Color cast could not unbox.
            throw new KeyNotFoundException($"StaticResource not found for key {chave}");
        }
    }
}
