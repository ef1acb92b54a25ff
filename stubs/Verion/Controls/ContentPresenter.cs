// Stand-in for Verion (Verion.Presentation.View.Layout.XamarinForms.Controls.ContentPresenter): shows Value through the
// template its ItemTemplate (a template or a template selector) picks; the child keeps the presenter's BindingContext.
using Xamarin.Forms;

namespace Verion.Presentation.View.Layout.XamarinForms.Controls
{
    public class ContentPresenter : Layout<Xamarin.Forms.View>
    {
        public static readonly BindableProperty ValueProperty =
            Apoio.Propriedade<ContentPresenter, object>(nameof(Value), aoMudar: p => p.Atualizar());

        public static readonly BindableProperty ItemTemplateProperty =
            Apoio.Propriedade<ContentPresenter, DataTemplate>(nameof(ItemTemplate), aoMudar: p => p.Atualizar());

        public object Value
        {
            get => GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }

        public DataTemplate ItemTemplate
        {
            get => (DataTemplate)GetValue(ItemTemplateProperty);
            set => SetValue(ItemTemplateProperty, value);
        }

        void Atualizar()
        {
            Children.Clear();
            object valor = Value;
            DataTemplate modelo = ItemTemplate;
            if (valor == null || modelo == null)
                return;

            if (modelo is DataTemplateSelector seletor)
                modelo = seletor.SelectTemplate(valor, this);
            if (modelo?.CreateContent() is Xamarin.Forms.View conteudo)
                Children.Add(conteudo);
        }

        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            foreach (Xamarin.Forms.View filho in Children)
                LayoutChildIntoBoundingRegion(filho, new Rectangle(x, y, width, height));
        }
    }
}
