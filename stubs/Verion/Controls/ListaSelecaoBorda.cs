// Stand-in for Verion (Verion.Presentation.View.Layout.XamarinForms.Pages.ListaSelecao.ListaSelecaoBorda): a list of
// the items as tap-able rows; tapping one makes it ItemSelecionado (marked with "● ").
using System.Collections;
using System.Collections.Specialized;
using Xamarin.Forms;
using Verion.Presentation.View.Layout.XamarinForms.Controls;

namespace Verion.Presentation.View.Layout.XamarinForms.Pages.ListaSelecao
{
    public enum DirecaoSetaListaSelecao
    {
        Baixo,
        Cima
    }

    public class ListaSelecaoBorda : ContentView
    {
        public static readonly BindableProperty ListaItensProperty = BindableProperty.Create(nameof(ListaItens), typeof(IEnumerable),
            typeof(ListaSelecaoBorda), null, propertyChanged: (b, antigo, novo) => ((ListaSelecaoBorda)b).TrocarItens(antigo as IEnumerable));

        public static readonly BindableProperty ItemSelecionadoProperty =
            Apoio.Propriedade<ListaSelecaoBorda, object>(nameof(ItemSelecionado), modo: BindingMode.TwoWay, aoMudar: l => l.Montar());

        public static readonly BindableProperty AtributosFonteProperty =
            Apoio.Propriedade<ListaSelecaoBorda, FontAttributes>(nameof(AtributosFonte), aoMudar: l => l.Montar());

        public static readonly BindableProperty DirecaoSetaProperty =
            Apoio.Propriedade<ListaSelecaoBorda, DirecaoSetaListaSelecao>(nameof(DirecaoSeta));

        public static readonly BindableProperty ExibirBarraFiltroProperty =
            Apoio.Propriedade<ListaSelecaoBorda, bool>(nameof(ExibirBarraFiltro));

        public static readonly BindableProperty TamanhoFonteProperty =
            Apoio.Propriedade<ListaSelecaoBorda, double>(nameof(TamanhoFonte), 14d, aoMudar: l => l.Montar());

        readonly StackLayout linhas = new StackLayout();

        public ListaSelecaoBorda()
        {
            Content = linhas;
        }

        public IEnumerable ListaItens
        {
            get => (IEnumerable)GetValue(ListaItensProperty);
            set => SetValue(ListaItensProperty, value);
        }

        public object ItemSelecionado
        {
            get => GetValue(ItemSelecionadoProperty);
            set => SetValue(ItemSelecionadoProperty, value);
        }

        public FontAttributes AtributosFonte
        {
            get => (FontAttributes)GetValue(AtributosFonteProperty);
            set => SetValue(AtributosFonteProperty, value);
        }

        public DirecaoSetaListaSelecao DirecaoSeta
        {
            get => (DirecaoSetaListaSelecao)GetValue(DirecaoSetaProperty);
            set => SetValue(DirecaoSetaProperty, value);
        }

        public bool ExibirBarraFiltro
        {
            get => (bool)GetValue(ExibirBarraFiltroProperty);
            set => SetValue(ExibirBarraFiltroProperty, value);
        }

        public double TamanhoFonte
        {
            get => (double)GetValue(TamanhoFonteProperty);
            set => SetValue(TamanhoFonteProperty, value);
        }

        void TrocarItens(IEnumerable antigos)
        {
            if (antigos is INotifyCollectionChanged antiga)
                antiga.CollectionChanged -= ItensMudaram;
            if (ListaItens is INotifyCollectionChanged nova)
                nova.CollectionChanged += ItensMudaram;
            Montar();
        }

        void ItensMudaram(object sender, NotifyCollectionChangedEventArgs e) => Montar();

        void Montar()
        {
            linhas.Children.Clear();
            if (ListaItens == null)
                return;

            foreach (object item in ListaItens)
            {
                object escolhido = item;
                var linha = new Frame
                {
                    HasShadow = false,
                    Content = new Xamarin.Forms.Label
                    {
                        Text = (Equals(item, ItemSelecionado) ? "● " : string.Empty) + item,
                        FontSize = TamanhoFonte,
                        FontAttributes = AtributosFonte
                    }
                };
                Apoio.AoTocar(linha, () => ItemSelecionado = escolhido);
                linhas.Children.Add(linha);
            }
        }
    }
}
