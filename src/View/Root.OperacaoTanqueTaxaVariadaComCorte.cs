/*
 * Builds in code one nested tree of star-sized grids and frames and returns its outermost grid to
 * the caller. CriarTemplateOperacaoTanqueTaxaVariadaComCorte composes the tree inside out: the
 * tank gauge and dose readouts come first, then the product block, the section labels and the root
 * grid. Small helpers create labels, images, frames and row or column definitions and attach grid
 * positions. Values reach the screen through bindings whose source is the page itself, so every
 * path starts at ModeloApresentacao. Colors and a converter are looked up by key, from the page's
 * resources first and then the application's.
 */
using System;
using Xamarin.Forms;
using BasicFertil.Traducao;
using BasicFertil.Core.ViewModel;
using BasicFertil.Core.Estados;
using System.Collections.Generic;
using Verion.Presentation.View.Layout.XamarinForms.Controls;
using Verion;
using Verion.Presentation.View.Components.XamarinForms;
using Verion.Presentation.View.UseCase;

namespace BasicFertil.View
{
    public partial class Root : ContentPage, PresenterBase<RootViewModel, Verion.Void, Verion.Void>
    {
        /// <summary>
        /// Grid.SetRow, SetColumn and the span setters store values on the child, and whichever
        /// Grid it is later added to reads them. A child without them sits at row 0, column 0, as
        /// frameOperacao does in gradeRaiz.
        /// </summary>
        private Grid CriarTemplateOperacaoTanqueTaxaVariadaComCorte()
        {
            var tankSpreader = new TankSpreaderUI { StyleId = "tankSpreader" };
            Grid.SetRow(tankSpreader, 1);
            // Each binding names this as its source, so the ModeloApresentacao paths resolve
            // against the page whatever the BindingContext is.
            tankSpreader.SetBinding(TankSpreaderUI.TankCurrentProperty, new Binding("ModeloApresentacao.TankCurrent", source: this));
            tankSpreader.SetBinding(TankSpreaderUI.TankSizeProperty, new Binding("ModeloApresentacao.ControladorDoFertilViewModel.Configuracao.CapacidadeDoTanque", source: this));
            var toqueTanque = new TapGestureRecognizer();
            toqueTanque.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ModeloApresentacao.BtnTanqueOperacao", source: this));
            tankSpreader.GestureRecognizers.Add(toqueTanque);

            // This transparent frame spans both rows of gradeTanque and is added after
            // tankSpreader, so it is layered above the gauge. Its recognizer sends "1" to the same
            // command and also raises TapRootTanque.
            var frameToqueTanque = new Frame { BackgroundColor = Color.Transparent };
            Grid.SetRowSpan(frameToqueTanque, 2);
            var toqueFrameTanque = new TapGestureRecognizer { CommandParameter = "1" };
            toqueFrameTanque.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ModeloApresentacao.BtnTanqueOperacao", source: this));
            toqueFrameTanque.Tapped += TapRootTanque;
            frameToqueTanque.GestureRecognizers.Add(toqueFrameTanque);

            // Star weights are relative: 0.043 and 0.938 sum to 0.981, so the first row gets about
            // 4.4% of the height and the gauge row the rest.
            var gradeTanque = new Grid { RowDefinitions = CriarLinhas(0.043, 0.938) };
            gradeTanque.Children.Add(tankSpreader);
            gradeTanque.Children.Add(frameToqueTanque);

            var frmOperacaoTanque = new Frame { StyleId = "frmOperacaoTanque" };
            Grid.SetRowSpan(frmOperacaoTanque, 5);
            Grid.SetColumn(frmOperacaoTanque, 3);
            // The cast throws InvalidCastException if the ConverterNodoBranco resource is not an
            // IValueConverter.
            frmOperacaoTanque.SetBinding(VisualElement.BackgroundColorProperty,
                new Binding("ModeloApresentacao.OperacaoEstadoBtnTanque", converter: (IValueConverter)ObterRecurso("ConverterNodoBranco"), source: this));
            frmOperacaoTanque.HasShadow = false;
            frmOperacaoTanque.Content = gradeTanque;

            // Icons go in column 0, values in column 2 and units in column 4, with thin spacer
            // columns between them. Row 0 holds the applied dose, row 2 the theoretical dose, and
            // row 1 is a gap.
            var gradeDose = new Grid
            {
                ColumnDefinitions = CriarColunas(0.184, 0.026, 0.476, 0.026, 0.288),
                RowDefinitions = CriarLinhas(0.291, 0.190, 0.291)
            };
            gradeDose.Children.Add(CriarImagem("BasicFertil.Imagens.icone_dose_real.png", 0, 0));
            // The label starts empty, and the binding below replaces its text.
            var doseReal = CriarTextoPosicionado("", 0, 2, "Fonte38BoldCenter");
            // N2 gives two decimals with the current culture's separators; for example, 7.5 shows
            // as "7.50" in a culture that uses a period.
            doseReal.SetBinding(ProportionalLabel.TextProperty, new Binding("ModeloApresentacao.ControladorDoFertilViewModel.DoseAplicada", stringFormat: "{0:N2}", source: this));
            gradeDose.Children.Add(doseReal);
            gradeDose.Children.Add(CriarTextoPosicionado(ListaTextos.OperacaoRootDoseSigla, 0, 4, "Fonte28Center"));
            gradeDose.Children.Add(CriarImagem("BasicFertil.Imagens.icone_dose_teorica.png", 2, 0));
            var doseTeorica = CriarTextoPosicionado("", 2, 2, "Fonte38BoldCenter");
            doseTeorica.SetBinding(ProportionalLabel.TextProperty, new Binding("ModeloApresentacao.ControladorDoFertilViewModel.Configuracao.DoseTeorica", stringFormat: "{0:N2}", source: this));
            gradeDose.Children.Add(doseTeorica);
            gradeDose.Children.Add(CriarTextoPosicionado(ListaTextos.OperacaoRootDoseSigla, 2, 4, "Fonte28Center"));

            var frameDose = new Frame
            {
                StyleClass = new List<string> { "FramePadraoProduto" },
                Content = gradeDose
            };
            // The frame covers rows 1 to 3 and column 1 of gradeProduto, beside the tank frame.
            Grid.SetRow(frameDose, 1);
            Grid.SetRowSpan(frameDose, 3);
            Grid.SetColumn(frameDose, 1);

            var gradeProduto = new Grid
            {
                ColumnDefinitions = CriarColunas(0.021, 0.268, 0.036, 0.349, 0.036, 0.268, 0.025),
                RowDefinitions = CriarLinhas(0.235, 0.215, 0.101, 0.215, 0.235)
            };
            // The tank frame spans all five rows of column 3. The two rate buttons sit in column 5
            // at rows 1 and 3, separated by the thin row 2.
            gradeProduto.Children.Add(frmOperacaoTanque);
            gradeProduto.Children.Add(frameDose);
            gradeProduto.Children.Add(CriarBotaoTaxa(ListaTextos.OperacaoRootTaxaFixa, 1));
            gradeProduto.Children.Add(CriarBotaoTaxa(ListaTextos.OperacaoRootTaxaVariada, 3));

            var frameProduto = new Frame
            {
                StyleClass = new List<string> { "FramePadraoProduto" },
                Content = gradeProduto
            };
            Grid.SetRow(frameProduto, 0);
            Grid.SetColumn(frameProduto, 0);
            Grid.SetColumnSpan(frameProduto, 5);

            // Each section spans three columns, 0–2 and 4–6, so column 3 is the gap between them.
            var gradeSecoes = new Grid
            {
                ColumnDefinitions = CriarColunas(0.243, 0.009, 0.243, 0.009, 0.243, 0.009, 0.243)
            };
            Grid.SetRow(gradeSecoes, 2);
            Grid.SetColumn(gradeSecoes, 1);
            Grid.SetColumnSpan(gradeSecoes, 3);
            gradeSecoes.Children.Add(CriarSecao(ListaTextos.OperacaoRootSecao1, 0));
            gradeSecoes.Children.Add(CriarSecao(ListaTextos.OperacaoRootSecao2, 4));

            // frameProduto fills row 0 across all five columns, and gradeSecoes sits in row 2
            // across columns 1 to 3.
            var gradeOperacao = new Grid
            {
                ColumnDefinitions = CriarColunas(0.021, 0.474, 0.009, 0.474, 0.021),
                RowDefinitions = CriarLinhas(0.754, 0.047, 0.152, 0.047)
            };
            gradeOperacao.Children.Add(frameProduto);
            gradeOperacao.Children.Add(gradeSecoes);

            var frameOperacao = new Frame
            {
                BackgroundColor = (Color)ObterRecurso("BgFrameTanque"),
                StyleClass = new List<string> { "FramePadraoOperacao" },
                Content = gradeOperacao
            };

            var gradeRaiz = new Grid { RowDefinitions = CriarLinhas(0.894, 0.106) };
            gradeRaiz.Children.Add(frameOperacao);
            return gradeRaiz;
        }

        /// <summary>
        /// Column 5 of gradeProduto is fixed. linha picks the row, and the callers here pass 1 and
        /// 3.
        /// </summary>
        private Frame CriarBotaoTaxa(string texto, int linha)
        {
            var frame = new Frame
            {
                BackgroundColor = (Color)ObterRecurso("BgFrameTanque"),
                StyleClass = new List<string> { "FrameBtnDose" },
                Content = CriarTexto(texto, "Fonte28Center")
            };
            Grid.SetRow(frame, linha);
            Grid.SetColumn(frame, 5);
            return frame;
        }

        /// <summary>
        /// The label frame starts at coluna and covers it plus the next two columns.
        /// </summary>
        private Frame CriarSecao(string texto, int coluna)
        {
            var frame = new Frame
            {
                StyleClass = new List<string> { "FrameVerdeSemBordas", "FramePadraoOperacao" },
                Content = CriarTexto(texto, "LabelBranco", "Fonte20Center")
            };
            Grid.SetColumn(frame, coluna);
            Grid.SetColumnSpan(frame, 3);
            return frame;
        }

        private ImageVerion CriarImagem(string arquivo, int linha, int coluna)
        {
            var imagem = new ImageVerion { Source = arquivo };
            Grid.SetRow(imagem, linha);
            Grid.SetColumn(imagem, coluna);
            return imagem;
        }

        /// <summary>
        /// The row comes before the column, both here and in CriarImagem.
        /// </summary>
        private ProportionalLabel CriarTextoPosicionado(string texto, int linha, int coluna, params string[] estilos)
        {
            var label = CriarTexto(texto, estilos);
            Grid.SetRow(label, linha);
            Grid.SetColumn(label, coluna);
            return label;
        }

        private ProportionalLabel CriarTexto(string texto, params string[] estilos)
        {
            return new ProportionalLabel
            {
                StyleClass = new List<string>(estilos),
                Text = texto
            };
        }

        /// <summary>
        /// Each weight becomes one star row in order, so weights need not sum to 1. For example,
        /// 0.894 and 0.106 give 89.4% and 10.6% of the height.
        /// </summary>
        private static RowDefinitionCollection CriarLinhas(params double[] pesos)
        {
            var linhas = new RowDefinitionCollection();
            foreach (var peso in pesos)
                linhas.Add(new RowDefinition { Height = new GridLength(peso, GridUnitType.Star) });
            return linhas;
        }

        /// <summary>
        /// Works like CriarLinhas, with widths; 0.474 next to 0.021 gives that column about 22
        /// times the width.
        /// </summary>
        private static ColumnDefinitionCollection CriarColunas(params double[] pesos)
        {
            var colunas = new ColumnDefinitionCollection();
            foreach (var peso in pesos)
                colunas.Add(new ColumnDefinition { Width = new GridLength(peso, GridUnitType.Star) });
            return colunas;
        }

        private object ObterRecurso(string chave)
        {
            // A page-level entry wins over an application entry with the same key. Resources is
            // checked for null before TryGetValue is called on it.
            if (Resources != null && Resources.TryGetValue(chave, out var valor))
                return valor;
            return Application.Current.Resources[chave];
        }
    }

}
