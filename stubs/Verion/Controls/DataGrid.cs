// Stand-in for Verion (Verion.Presentation.View.Layout.XamarinForms.Controls.DataGrid: DataGrid, DataGridColumn): a
// table built as a Grid: a header row, then one row per item with a label per column bound to the item's property.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Xamarin.Forms;

namespace Verion.Presentation.View.Layout.XamarinForms.Controls.DataGrid
{
    public class DataGridColumn : BindableObject
    {
        public static readonly BindableProperty HeaderProperty = Apoio.Propriedade<DataGridColumn, string>(nameof(Header));

        public static readonly BindableProperty PropertyNameProperty = Apoio.Propriedade<DataGridColumn, string>(nameof(PropertyName));

        public static readonly BindableProperty ContentFontSizeProperty = Apoio.Propriedade<DataGridColumn, double>(nameof(ContentFontSize), 14d);

        public static readonly BindableProperty VerticalContentAlignmentProperty =
            Apoio.Propriedade<DataGridColumn, LayoutOptions>(nameof(VerticalContentAlignment), LayoutOptions.Center);

        public string Header
        {
            get => (string)GetValue(HeaderProperty);
            set => SetValue(HeaderProperty, value);
        }

        public string PropertyName
        {
            get => (string)GetValue(PropertyNameProperty);
            set => SetValue(PropertyNameProperty, value);
        }

        public double ContentFontSize
        {
            get => (double)GetValue(ContentFontSizeProperty);
            set => SetValue(ContentFontSizeProperty, value);
        }

        public LayoutOptions VerticalContentAlignment
        {
            get => (LayoutOptions)GetValue(VerticalContentAlignmentProperty);
            set => SetValue(VerticalContentAlignmentProperty, value);
        }
    }

    [ContentProperty(nameof(Columns))]
    public class DataGrid : ContentView
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable),
            typeof(DataGrid), null, propertyChanged: (b, antigo, novo) => ((DataGrid)b).TrocarItens(antigo as IEnumerable));

        public static readonly BindableProperty BorderColorProperty =
            Apoio.Propriedade<DataGrid, Color>(nameof(BorderColor), Color.Black, aoMudar: d => d.Montar());

        public static readonly BindableProperty BorderThicknessProperty =
            Apoio.Propriedade<DataGrid, double>(nameof(BorderThickness), 1d, aoMudar: d => d.Montar());

        public static readonly BindableProperty CellBackgroundColorProperty =
            Apoio.Propriedade<DataGrid, Color>(nameof(CellBackgroundColor), Color.White, aoMudar: d => d.Montar());

        public static readonly BindableProperty HeaderBackgroundColorProperty =
            Apoio.Propriedade<DataGrid, Color>(nameof(HeaderBackgroundColor), Color.White, aoMudar: d => d.Montar());

        public static readonly BindableProperty HeaderFontSizeProperty =
            Apoio.Propriedade<DataGrid, double>(nameof(HeaderFontSize), 14d, aoMudar: d => d.Montar());

        public static readonly BindableProperty HeaderTextColorProperty =
            Apoio.Propriedade<DataGrid, Color>(nameof(HeaderTextColor), Color.Black, aoMudar: d => d.Montar());

        readonly ObservableCollection<DataGridColumn> columns = new ObservableCollection<DataGridColumn>();

        public DataGrid()
        {
            columns.CollectionChanged += (s, e) =>
            {
                // A column may get its values after it was added.
                foreach (DataGridColumn coluna in e.NewItems ?? new DataGridColumn[0])
                    coluna.PropertyChanged += (c, p) => Montar();
                Montar();
            };
            Montar();
        }

        public IList<DataGridColumn> Columns => columns;

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public Color BorderColor
        {
            get => (Color)GetValue(BorderColorProperty);
            set => SetValue(BorderColorProperty, value);
        }

        public double BorderThickness
        {
            get => (double)GetValue(BorderThicknessProperty);
            set => SetValue(BorderThicknessProperty, value);
        }

        public Color CellBackgroundColor
        {
            get => (Color)GetValue(CellBackgroundColorProperty);
            set => SetValue(CellBackgroundColorProperty, value);
        }

        public Color HeaderBackgroundColor
        {
            get => (Color)GetValue(HeaderBackgroundColorProperty);
            set => SetValue(HeaderBackgroundColorProperty, value);
        }

        public double HeaderFontSize
        {
            get => (double)GetValue(HeaderFontSizeProperty);
            set => SetValue(HeaderFontSizeProperty, value);
        }

        public Color HeaderTextColor
        {
            get => (Color)GetValue(HeaderTextColorProperty);
            set => SetValue(HeaderTextColorProperty, value);
        }

        void TrocarItens(IEnumerable antigos)
        {
            if (antigos is INotifyCollectionChanged antiga)
                antiga.CollectionChanged -= ItensMudaram;
            if (ItemsSource is INotifyCollectionChanged nova)
                nova.CollectionChanged += ItensMudaram;
            Montar();
        }

        void ItensMudaram(object sender, NotifyCollectionChangedEventArgs e) => Montar();

        // Rebuilds the table; the cells' bindings follow each item's property changes.
        void Montar()
        {
            var grade = new Grid
            {
                BackgroundColor = BorderColor,
                RowSpacing = BorderThickness,
                ColumnSpacing = BorderThickness,
                Padding = BorderThickness
            };
            for (int c = 0; c < columns.Count; c++)
            {
                grade.ColumnDefinitions.Add(new ColumnDefinition());
                Colocar(grade, new Xamarin.Forms.Label
                {
                    Text = columns[c].Header,
                    FontSize = HeaderFontSize,
                    TextColor = HeaderTextColor,
                    BackgroundColor = HeaderBackgroundColor,
                    FontAttributes = FontAttributes.Bold
                }, 0, c);
            }

            int linha = 1;
            if (ItemsSource != null)
            {
                foreach (object item in ItemsSource)
                {
                    for (int c = 0; c < columns.Count; c++)
                    {
                        var celula = new Xamarin.Forms.Label
                        {
                            FontSize = columns[c].ContentFontSize,
                            VerticalOptions = columns[c].VerticalContentAlignment,
                            BackgroundColor = CellBackgroundColor
                        };
                        if (!string.IsNullOrEmpty(columns[c].PropertyName))
                            celula.SetBinding(Xamarin.Forms.Label.TextProperty, new Binding(columns[c].PropertyName, source: item));
                        Colocar(grade, celula, linha, c);
                    }

                    linha++;
                }
            }

            for (int l = 0; l < linha; l++)
                grade.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            Content = grade;
        }

        static void Colocar(Grid grade, Xamarin.Forms.View view, int linha, int coluna)
        {
            Grid.SetRow(view, linha);
            Grid.SetColumn(view, coluna);
            grade.Children.Add(view);
        }
    }
}
