/*
 * Builds the item template for the page's electronics-address screen: a framed grid with three
 * rows, each pairing a caption with a horizontal list of items. The template factory lays out
 * star-sized columns and rows, then calls the list helper once per row. The helper takes an item
 * template from the page's resources and binds the list's items to a path on
 * EnderecoDaEletronicaProdutoView. The three resource keys must be in Resources by the time the
 * template is instantiated.
 */
using BasicFertil.Core.ViewModel.Informacao;
using System.Collections.Generic;
using Verion.Presentation.View;
using Verion.Presentation.View.Layout.XamarinForms.Controls;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BasicFertil.View.Informacao
{
    public partial class EnderecoDaEletronicaProduto : ContentPage, PresenterBase<EnderecoDaEletronicaProdutoViewModel, Verion.Void, Verion.Void>, Presenter<Verion.Void, Verion.Void>, LifecycleStep<Verion.Void, Verion.Void>, System.IDisposable, PresenterHandle
    {
        private DataTemplate CriarTemplateDeEnderecos()
        {
            // The lambda runs each time the template is instantiated, so every item gets its own
            // grid and its own three lists.
            return new DataTemplate(() =>
            {
                // Column stars 0.013, 0.085, 0.010, 0.876 and 0.016 sum to 1.0, so captions in
                // column 1 get 8.5% of the width and lists in column 3 get 87.6%, with the rest as
                // margins. Rows alternate 0.060 spacers with 0.253 content rows, and content sits
                // in rows 1, 3 and 5.
                var grid = new Grid
                {
                    ColumnDefinitions =
                    {
                        new ColumnDefinition { Width = new GridLength(0.013, GridUnitType.Star) },
                        new ColumnDefinition { Width = new GridLength(0.085, GridUnitType.Star) },
                        new ColumnDefinition { Width = new GridLength(0.010, GridUnitType.Star) },
                        new ColumnDefinition { Width = new GridLength(0.876, GridUnitType.Star) },
                        new ColumnDefinition { Width = new GridLength(0.016, GridUnitType.Star) },
                    },
                    RowDefinitions =
                    {
                        new RowDefinition { Height = new GridLength(0.060, GridUnitType.Star) },
                        new RowDefinition { Height = new GridLength(0.253, GridUnitType.Star) },
                        new RowDefinition { Height = new GridLength(0.060, GridUnitType.Star) },
                        new RowDefinition { Height = new GridLength(0.253, GridUnitType.Star) },
                        new RowDefinition { Height = new GridLength(0.060, GridUnitType.Star) },
                        new RowDefinition { Height = new GridLength(0.253, GridUnitType.Star) },
                        new RowDefinition { Height = new GridLength(0.060, GridUnitType.Star) },
                    },
                };

                var frameDoMotor = new Frame
                {
                    CornerRadius = 5,
                    Content = new ProportionalLabel { StyleClass = new List<string> { "Fonte20Center" }, Text = Traducao.ListaTextos.EnderecoDaEletronicaProdutoMotor },
                };
                // The arguments after the view are the column and then the row.
                grid.Children.Add(frameDoMotor, 1, 1);
                grid.Children.Add(CriarListaDeEnderecos("templateDoMotor", "ModeloApresentacao.Motores"), 3, 1);

                // Unlike the motor and cut captions, this one is a bare label, centred vertically
                // instead of wrapped in a rounded frame.
                var rotuloDoSensor = new ProportionalLabel
                {
                    StyleClass = new List<string> { "Fonte20Center" },
                    Text = Traducao.ListaTextos.EnderecoDaEletronicaProdutoSecao,
                    VerticalOptions = LayoutOptions.Center,
                };
                grid.Children.Add(rotuloDoSensor, 1, 3);
                grid.Children.Add(CriarListaDeEnderecos("templateDoSensor", "ModeloApresentacao.Sensores"), 3, 3);

                var frameDoCorte = new Frame
                {
                    CornerRadius = 5,
                    Content = new ProportionalLabel { StyleClass = new List<string> { "Fonte20Center" }, Text = Traducao.ListaTextos.EnderecoDaEletronicaProdutoCorte },
                };
                grid.Children.Add(frameDoCorte, 1, 5);
                grid.Children.Add(CriarListaDeEnderecos("templateDoCorte", "ModeloApresentacao.Cortadores"), 3, 5);

                return new Frame
                {
                    StyleClass = new List<string> { "FrameBase", "FrameGridBase" },
                    Content = grid,
                };
            });
        }

        /// <summary>
        /// Returns a horizontal bindable layout whose item template is the resource named by
        /// chaveDoTemplate and whose items come from caminho.
        /// </summary>
        private StackLayout CriarListaDeEnderecos(string chaveDoTemplate, string caminho)
        {
            var lista = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 2.0,
            };
            // The cast requires the resource to be a DataTemplate.
            BindableLayout.SetItemTemplate(lista, (DataTemplate)this.Resources[chaveDoTemplate]);
            // The explicit Source makes the path resolve against EnderecoDaEletronicaProdutoView
            // rather than the templated item's BindingContext. For example,
            // "ModeloApresentacao.Motores" reads ModeloApresentacao.Motores on that view.
            lista.SetBinding(BindableLayout.ItemsSourceProperty, new Binding { Source = this.EnderecoDaEletronicaProdutoView, Path = caminho });
            return lista;
        }
    }
}
