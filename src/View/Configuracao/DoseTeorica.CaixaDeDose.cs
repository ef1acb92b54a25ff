/*
 * Builds in code the DoseTeorica configuration box: a styled frame wrapping a proportional grid
 * that holds a title, the TaxaFixa and TaxaVariada radio buttons with their labels, a numeric dose
 * entry and a label for FaixaDeDose. Each bound control names DoseTeoricaView as its binding
 * source and reads from its ModeloApresentacao, so the box follows that object whatever the page's
 * BindingContext is. LoadDataTemplate returns the finished frame as an object and does not add it
 * to the page itself.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Verion.Presentation.View.Layout.XamarinForms.Controls;
using BasicFertil.SeletorDeTemplate;
using Verion.Presentation.View.Components.XamarinForms;
using BasicFertil.Core.ViewModel.Configuracao;
using Verion.Presentation.View.UseCase;
using Verion;
using Verion.Presentation.View;
using Verion.Presentation.View.Layout.XamarinForms;
using BasicFertil.Conversor;
using BasicFertil.Traducao;
using Label = Xamarin.Forms.Label;

namespace BasicFertil.View.Configuracao
{
    public partial class DoseTeorica : ContentPageComEntryEdit, PresenterBase<DoseTeoricaViewModel, Verion.Void, Verion.Void>
    {
        /// <summary>
        /// Explicit PresenterHandle member that returns the page's own Title, so code holding the
        /// page through that interface sees the same title text.
        /// </summary>
        string PresenterHandle.Title { get => base.Title; }

        /// <summary>
        /// Creates a new control tree on each call; the returned frame is not kept in a field.
        /// </summary>
        private object LoadDataTemplate()
        {
            var frame = new global::Xamarin.Forms.Frame();
            frame.StyleClass = new List<string> {"FrameBase","FrameGridBase","FrameCaixasConfiguracao"};

            var grid = new Grid();
            // Star weights are relative, so they need not sum to 1: on a 929 px wide grid, column
            // 3 gets 450 px and column 5 gets 280 px. Columns 0, 2 and 6 only hold spacing, column
            // 1 the radios, column 3 the labels and column 5 the value boxes.
            grid.SetValue(Grid.ColumnDefinitionsProperty, new global::Xamarin.Forms.ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString("0.017*, 0.050*, 0.017*, 0.450*, 0.098*, 0.280*, 0.017*"));
            // Rows 0, 2 and 4 carry content (title, TaxaFixa, TaxaVariada), while rows 1, 3 and 5
            // only give spacing between them.
            grid.SetValue(Grid.RowDefinitionsProperty, new global::Xamarin.Forms.RowDefinitionCollectionTypeConverter().ConvertFromInvariantString("0.250*, 0.063*, 0.250*, 0.125*, 0.250*, 0.063*"));

            var labelTitulo = new ProportionalLabel();
            labelTitulo.SetValue(Grid.RowProperty, 0);
            labelTitulo.SetValue(Grid.ColumnProperty, 0);
            // A span of 7 covers every column, so the title runs the full width including the
            // margin columns.
            labelTitulo.SetValue(Grid.ColumnSpanProperty, 7);
            labelTitulo.StyleClass = new List<string> {"LabelCaixasConfiguracoes"};
            labelTitulo.SetValue(Label.TextProperty, ListaTextos.DoseTeoricaConfiguracao);
            grid.Children.Add(labelTitulo);

            var radioTaxaFixa = new RadioButton();
            radioTaxaFixa.SetValue(Grid.RowProperty, 2);
            radioTaxaFixa.SetValue(Grid.ColumnProperty, 1);
            radioTaxaFixa.SetBinding(RadioButton.IsCheckedProperty, new Binding("ModeloApresentacao.TaxaFixa", source: DoseTeoricaView));
            grid.Children.Add(radioTaxaFixa);

            var labelTaxaFixa = new ProportionalLabel();
            labelTaxaFixa.SetValue(Grid.RowProperty, 2);
            labelTaxaFixa.SetValue(Grid.ColumnProperty, 3);
            labelTaxaFixa.StyleClass = new List<string> {"Fonte28"};
            labelTaxaFixa.SetValue(Label.TextProperty, ListaTextos.DoseTeoricaTaxaFixa);
            labelTaxaFixa.SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, LayoutOptions.Center);
            grid.Children.Add(labelTaxaFixa);

            var frameEntry = new global::Xamarin.Forms.Frame();
            frameEntry.SetValue(Grid.RowProperty, 2);
            frameEntry.SetValue(Grid.ColumnProperty, 5);
            frameEntry.StyleClass = new List<string> {"FrameDoEntry"};
            // The entry sits inside frameEntry, which supplies the FrameDoEntry styling around it.
            var entryDose = new ProportionalNumericEntry();
            entryDose.SetBinding(Verion.Presentation.View.Layout.XamarinForms.Controls.NumericEntry.NumberProperty, new Binding("ModeloApresentacao.NumDoseTeorica", source: DoseTeoricaView));
            // The placeholder reuses the TaxaFixa label text, so an empty entry shows that
            // caption.
            entryDose.SetValue(Entry.PlaceholderProperty, ListaTextos.DoseTeoricaTaxaFixa);
            entryDose.StyleClass = new List<string> {"TextNumericEntry"};
            frameEntry.SetValue(ContentView.ContentProperty, entryDose);
            grid.Children.Add(frameEntry);

            var radioTaxaVariada = new RadioButton();
            radioTaxaVariada.SetValue(Grid.RowProperty, 4);
            radioTaxaVariada.SetValue(Grid.ColumnProperty, 1);
            radioTaxaVariada.SetBinding(RadioButton.IsCheckedProperty, new Binding("ModeloApresentacao.TaxaVariada", source: DoseTeoricaView));
            grid.Children.Add(radioTaxaVariada);

            var labelTaxaVariada = new ProportionalLabel();
            labelTaxaVariada.SetValue(Grid.RowProperty, 4);
            labelTaxaVariada.SetValue(Grid.ColumnProperty, 3);
            labelTaxaVariada.StyleClass = new List<string> {"Fonte28"};
            labelTaxaVariada.SetValue(Label.TextProperty, ListaTextos.DoseTeoricaTaxaVariada);
            labelTaxaVariada.SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, LayoutOptions.Center);
            grid.Children.Add(labelTaxaVariada);

            var frameProduto = new global::Xamarin.Forms.Frame();
            frameProduto.SetValue(Grid.RowProperty, 4);
            frameProduto.SetValue(Grid.ColumnProperty, 5);
            frameProduto.StyleClass = new List<string> {"FramePadraoProduto"};
            var labelProduto = new ProportionalLabel();
            labelProduto.StyleClass = new List<string> {"Fonte28BoldCenter"};
            // The label only displays FaixaDeDose; nothing in this box edits that value.
            labelProduto.SetBinding(Label.TextProperty, new Binding("ModeloApresentacao.FaixaDeDose", source: DoseTeoricaView));
            frameProduto.Content = labelProduto;
            grid.Children.Add(frameProduto);

            // The grid becomes the outer frame's content only after every child is added, and that
            // frame is the object returned.
            frame.Content = grid;
            return frame;
        }
    }
}
