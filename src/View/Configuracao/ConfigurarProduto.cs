/*
 * Builds the "controller settings" box for the product configuration page, laid out as a
 * proportional grid inside a styled Frame. A title row spans the full width. Below it, two
 * label/value rows: a selection list for the number of sections, and a framed label that only
 * displays the number of motors. Both value controls bind through ConfigurarProdutoView to paths
 * under ModeloApresentacao, so they follow that view model. The method only builds and returns the
 * Frame; the caller must place it on the page.
 */
using BasicFertil.Core.ViewModel.Configuracao;
using BasicFertil.Traducao;
using System;
using System.Collections.Generic;
using Verion.Presentation.View.Layout.XamarinForms;
using Verion.Presentation.View.Layout.XamarinForms.Controls;
using Verion.Presentation.View.Layout.XamarinForms.Pages.ListaSelecao;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


#nullable disable
namespace BasicFertil.View.Configuracao
{
    public partial class ConfigurarProduto : ContentPageComEntryEdit, PresenterBase<ConfigurarProdutoViewModel, Verion.Void, Verion.Void>
    {
        /// <summary>
        /// Explicit implementation of the presenter handle's Title that forwards the page's own
        /// Title, so both report the same value.
        /// </summary>
        string Verion.Presentation.View.PresenterHandle.Title 
        { 
            get => base.Title;
        }

        /// <summary>
        /// Builds a new control tree on every call, so calling it twice yields two independent
        /// frames with their own bindings.
        /// </summary>
        private Frame CriarConfiguracoesDoControlador()
        {
            // Star sizes are relative weights: the columns sum to 1.0, so on a 1000-unit-wide grid
            // column 1 gets 464 and column 3 gets 325. Columns 0 and 4 are thin side margins and
            // column 2 is the gap between label and value. Rows 1, 3 and 5 are spacers between the
            // title and the two content rows.
            var grid = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(0.016, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(0.464, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(0.179, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(0.325, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(0.016, GridUnitType.Star) }
                },
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(0.243, GridUnitType.Star) },
                    new RowDefinition { Height = new GridLength(0.045, GridUnitType.Star) },
                    new RowDefinition { Height = new GridLength(0.288, GridUnitType.Star) },
                    new RowDefinition { Height = new GridLength(0.090, GridUnitType.Star) },
                    new RowDefinition { Height = new GridLength(0.288, GridUnitType.Star) },
                    new RowDefinition { Height = new GridLength(0.045, GridUnitType.Star) }
                }
            };

            var frame = new Frame
            {
                StyleClass = new List<string> { "FrameBase", "FrameGridBase", "FrameCaixasConfiguracao" }
            };

            var labelConfiguracoes = new ProportionalLabel
            {
                StyleClass = new List<string> { "LabelCaixasConfiguracoes" },
                Text = ListaTextos.ConfigurarProdutoConfiguracoesDoControlador
            };
            Grid.SetRow(labelConfiguracoes, 0);
            Grid.SetColumn(labelConfiguracoes, 0);
            // Spanning all 5 columns lets the title use the margin columns as well, so it is not
            // indented like the rows below.
            Grid.SetColumnSpan(labelConfiguracoes, 5);
            grid.Children.Add(labelConfiguracoes);

            var labelQuantidadeDeSecoes = new ProportionalLabel
            {
                StyleClass = new List<string> { "Fonte28" },
                Text = ListaTextos.ConfigurarProdutoQuantidadeDeSecoes
            };
            Grid.SetRow(labelQuantidadeDeSecoes, 2);
            Grid.SetColumn(labelQuantidadeDeSecoes, 1);
            grid.Children.Add(labelQuantidadeDeSecoes);

            var listaQuantidadeDeSecoes = new ListaSelecaoBorda();
            Grid.SetRow(listaQuantidadeDeSecoes, 2);
            Grid.SetColumn(listaQuantidadeDeSecoes, 3);
            // Bold 28-point text, a downward arrow and no filter bar; all are set through bindable
            // properties rather than CLR setters.
            listaQuantidadeDeSecoes.SetValue(ListaSelecaoBorda.AtributosFonteProperty, FontAttributes.Bold);
            listaQuantidadeDeSecoes.SetValue(ListaSelecaoBorda.DirecaoSetaProperty, DirecaoSetaListaSelecao.Baixo);
            listaQuantidadeDeSecoes.SetValue(ListaSelecaoBorda.ExibirBarraFiltroProperty, false);
            listaQuantidadeDeSecoes.HorizontalOptions = LayoutOptions.Fill;
            // The selected item and the item list both resolve through ModeloApresentacao on
            // ConfigurarProdutoView, so the list reflects that view model.
            listaQuantidadeDeSecoes.SetBinding(ListaSelecaoBorda.ItemSelecionadoProperty,
                new Binding("ModeloApresentacao.QuantidadeDeSecoesSelecionadas", source: ConfigurarProdutoView));
            listaQuantidadeDeSecoes.SetBinding(ListaSelecaoBorda.ListaItensProperty,
                new Binding("ModeloApresentacao.ListaQuantidadeDeSecoes", source: ConfigurarProdutoView));
            listaQuantidadeDeSecoes.SetValue(ListaSelecaoBorda.TamanhoFonteProperty, 28d);
            listaQuantidadeDeSecoes.VerticalOptions = LayoutOptions.Fill;
            grid.Children.Add(listaQuantidadeDeSecoes);

            var labelQuantidadeMotores = new ProportionalLabel
            {
                StyleClass = new List<string> { "Fonte28" },
                Text = ListaTextos.ConfigurarProdutoQuantidadeMotores
            };
            Grid.SetRow(labelQuantidadeMotores, 4);
            Grid.SetColumn(labelQuantidadeMotores, 1);
            grid.Children.Add(labelQuantidadeMotores);

            // The inner frame gives the motor count the same boxed look as the selection list in
            // the same column, but with no input.
            var frameQuantidadeMotores = new Frame
            {
                StyleClass = new List<string> { "FramePadraoProduto" }
            };
            Grid.SetRow(frameQuantidadeMotores, 4);
            Grid.SetColumn(frameQuantidadeMotores, 3);

            var labelValorQuantidadeMotores = new ProportionalLabel
            {
                StyleClass = new List<string> { "Fonte28BoldCenter" }
            };
            // Text is bound one-way for display only; nothing on this panel edits
            // QuantidadeDeMotores.
            labelValorQuantidadeMotores.SetBinding(Xamarin.Forms.Label.TextProperty,
                new Binding("ModeloApresentacao.QuantidadeDeMotores", source: ConfigurarProdutoView));
            frameQuantidadeMotores.Content = labelValorQuantidadeMotores;
            grid.Children.Add(frameQuantidadeMotores);

            // The grid is added as the frame's content only after all children are placed.
            frame.Content = grid;
            return frame;
        }
    }
}
