// Stand-in for Xamarin.Forms (Xamarin.Forms.ElementTemplate, DataTemplate, DataTemplateSelector, BindableLayout): a plain
// working replacement.
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Linq;

namespace Xamarin.Forms
{
    public class ElementTemplate
    {
        internal ElementTemplate()
        {
        }

        internal ElementTemplate(Func<object> loadTemplate)
            => LoadTemplate = loadTemplate ?? throw new ArgumentNullException(nameof(loadTemplate));

        // The XAML loader sets it to build the template's content from its markup.
        public Func<object> LoadTemplate { get; set; }

        public object CreateContent()
        {
            if (this is DataTemplateSelector)
                throw new InvalidOperationException("Cannot call CreateContent directly on a DataTemplateSelector");
            if (LoadTemplate == null)
                throw new InvalidOperationException("LoadTemplate should not be null");
            return LoadTemplate();
        }
    }

    public class DataTemplate : ElementTemplate
    {
        /// <summary>
        /// Xamarin.Forms also has a DataTemplate(Type) constructor that makes content by creating
        /// that type; this stub only loads content through a Func&lt;object&gt;.
        /// </summary>
        public DataTemplate()
        {
        }

        public DataTemplate(Func<object> loadTemplate) : base(loadTemplate)
        {
        }
    }

    public abstract class DataTemplateSelector : DataTemplate
    {
        public DataTemplate SelectTemplate(object item, BindableObject container)
        {
            var template = OnSelectTemplate(item, container);
            if (template is DataTemplateSelector)
                throw new NotSupportedException("DataTemplateSelector.OnSelectTemplate must not return another DataTemplateSelector");
            return template;
        }

        protected abstract DataTemplate OnSelectTemplate(object item, BindableObject container);
    }

    // Fills a Layout<View> with one view per item of ItemsSource, made from ItemTemplate / ItemTemplateSelector with the item
    // as BindingContext, following INotifyCollectionChanged.
    public static class BindableLayout
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.CreateAttached("ItemsSource", typeof(IEnumerable), typeof(Layout<View>), null,
            propertyChanged: (b, o, n) => GetController(b)?.SetItemsSource((IEnumerable)n));
        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.CreateAttached("ItemTemplate", typeof(DataTemplate), typeof(Layout<View>), null,
            propertyChanged: (b, o, n) => GetController(b)?.Rebuild());
        public static readonly BindableProperty ItemTemplateSelectorProperty = BindableProperty.CreateAttached("ItemTemplateSelector", typeof(DataTemplateSelector),
            typeof(Layout<View>), null, propertyChanged: (b, o, n) => GetController(b)?.Rebuild());
        static readonly BindableProperty ControllerProperty = BindableProperty.CreateAttached("BindableLayoutController", typeof(Controller), typeof(Layout<View>),
            null, defaultValueCreator: b => b is Layout<View> layout ? new Controller(layout) : null);

        public static DataTemplate GetItemTemplate(BindableObject b) => (DataTemplate)b.GetValue(ItemTemplateProperty);
        public static void SetItemTemplate(BindableObject b, DataTemplate value) => b.SetValue(ItemTemplateProperty, value);
        /// <summary>
        /// Xamarin.Forms also offers GetItemsSource, SetItemsSource and SetItemTemplateSelector;
        /// here ItemsSource and the selector are set only through SetValue.
        /// </summary>
        public static DataTemplateSelector GetItemTemplateSelector(BindableObject b) => (DataTemplateSelector)b.GetValue(ItemTemplateSelectorProperty);

        static Controller GetController(BindableObject b) => (Controller)b.GetValue(ControllerProperty);

        sealed class Controller
        {
            readonly Layout<View> _layout;
            IEnumerable _items;

            internal Controller(Layout<View> layout) => _layout = layout;

            internal void SetItemsSource(IEnumerable items)
            {
                if (_items is INotifyCollectionChanged oldObserved)
                    oldObserved.CollectionChanged -= OnCollectionChanged;
                _items = items;
                if (_items is INotifyCollectionChanged observed)
                    observed.CollectionChanged += OnCollectionChanged;
                Rebuild();
            }

            internal void Rebuild()
            {
                _layout.Children.Clear();
                if (_items != null)
                    foreach (var item in _items.Cast<object>().ToArray())
                        _layout.Children.Add(CreateItemView(item));
            }

            View CreateItemView(object item)
            {
                var template = GetItemTemplateSelector(_layout)?.SelectTemplate(item, _layout) ?? GetItemTemplate(_layout);
                if (template is DataTemplateSelector selector)
                    template = selector.SelectTemplate(item, _layout);
                var view = template?.CreateContent() as View ?? new Label { Text = item?.ToString(), HorizontalTextAlignment = TextAlignment.Center };
                view.BindingContext = item;
                return view;
            }

            void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
            {
                // Only Add and Remove are applied in place; for Replace and Move Xamarin.Forms
                // updates just the affected views, while this stub rebuilds every view.
                if (e.Action == NotifyCollectionChangedAction.Add && e.NewStartingIndex >= 0 && e.NewStartingIndex <= _layout.Children.Count)
                {
                    int index = e.NewStartingIndex;
                    foreach (var item in e.NewItems)
                        _layout.Children.Insert(index++, CreateItemView(item));
                }
                else if (e.Action == NotifyCollectionChangedAction.Remove && e.OldStartingIndex >= 0
                    && e.OldStartingIndex + e.OldItems.Count <= _layout.Children.Count)
                {
                    for (int i = 0; i < e.OldItems.Count; i++)
                        _layout.Children.RemoveAt(e.OldStartingIndex);
                }
                else
                    Rebuild();
            }
        }
    }
}
