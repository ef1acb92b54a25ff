// Stand-in for Xamarin.Forms (Xamarin.Forms.Element, NavigableElement, IResourcesProvider, ElementEventArgs): a plain working
// replacement of the element tree, resource lookup and style refresh.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    public interface IResourcesProvider
    {
        bool IsResourcesCreated { get; }
        ResourceDictionary Resources { get; set; }
    }

    public class ElementEventArgs : EventArgs
    {
        public ElementEventArgs(Element element) => Element = element ?? throw new ArgumentNullException(nameof(element));

        public Element Element { get; }
    }

    public abstract class Element : BindableObject
    {
        internal static readonly ReadOnlyCollection<Element> EmptyChildren = new ReadOnlyCollection<Element>(new Element[0]);

        Element _parent;
        string _styleId;
        List<Element> _attached;
        ResourceDictionary _resources;

        public string StyleId
        {
            get => _styleId;
            set
            {
                if (_styleId == value)
                    return;
                OnPropertyChanging();
                _styleId = value;
                OnPropertyChanged();
            }
        }

        public ReadOnlyCollection<Element> LogicalChildren => LogicalChildrenInternal;

        internal virtual ReadOnlyCollection<Element> LogicalChildrenInternal => EmptyChildren;

        // Logical children plus the elements attached without being logical children (gesture recognizers, spans...):
        // they all inherit the BindingContext and resolve resources through this element.
        internal IEnumerable<Element> AllChildren
            => _attached == null ? LogicalChildrenInternal : LogicalChildrenInternal.Concat(_attached);

        public Element Parent
        {
            get => _parent;
            set
            {
                if (_parent == value)
                    return;
                OnPropertyChanging();
                bool refresh = ChainHasResources(_parent) || ChainHasResources(value);
                (_parent as Application)?.OnTopLevelChanged(this, false);
                _parent = value;
                (value as Application)?.OnTopLevelChanged(this, true);
                if (value != null)
                    SetInheritedBindingContext(this, value.BindingContext);
                if (refresh)
                    RefreshTree();
                else
                    RefreshSelf();
                OnParentSet();
                OnPropertyChanged();
            }
        }

        public event EventHandler<ElementEventArgs> ChildAdded;
        public event EventHandler<ElementEventArgs> ChildRemoved;

        protected virtual void OnChildAdded(Element child)
        {
            child.Parent = this;
            ChildAdded?.Invoke(this, new ElementEventArgs(child));
        }

        protected virtual void OnChildRemoved(Element child, int oldLogicalIndex)
        {
            if (child.Parent == this)
                child.Parent = null;
            ChildRemoved?.Invoke(this, new ElementEventArgs(child));
        }

        internal void AddLogicalChild(Element child) => OnChildAdded(child);

        internal void RemoveLogicalChild(Element child, int oldLogicalIndex) => OnChildRemoved(child, oldLogicalIndex);

        // Parents an element that is not a logical child (a gesture recognizer, a formatted text, a span).
        internal void AttachChild(Element child)
        {
            if (child == null)
                return;
            TrackChild(child, true);
            child.Parent = this;
        }

        internal void DetachChild(Element child)
        {
            if (child == null || _attached == null || !_attached.Remove(child))
                return;
            if (child.Parent == this)
                child.Parent = null;
        }

        // Counts an element among the attached children without parenting it.
        internal void TrackChild(Element child, bool add)
        {
            if (!add)
                _attached?.Remove(child);
            else if (!(_attached ??= new List<Element>()).Contains(child))
                _attached.Add(child);
        }

        protected virtual void OnParentSet()
        {
        }

        protected override void OnBindingContextChanged()
        {
            var context = BindingContext;
            foreach (var child in AllChildren.ToArray())
                SetInheritedBindingContext(child, context);
            base.OnBindingContextChanged();
        }

        public object FindByName(string name)
        {
            // Unlike Xamarin.Forms, which searches only the nearest name scope up the parent
            // chain, this stub keeps walking up through the ancestors' scopes when a name is not
            // found in a nearer one. It throws only when no element on the chain has a scope.
            bool inScope = false;
            for (var e = this; e != null; e = e.Parent)
            {
                var scope = NameScope.GetNameScope(e);
                if (scope == null)
                    continue;
                inScope = true;
                var found = scope.FindByName(name);
                if (found != null)
                    return found;
            }
            if (!inScope)
                throw new InvalidOperationException("this element is not in a namescope");
            return null;
        }

        // Resources: the element's own dictionary (VisualElement and Application expose it as Resources).
        internal bool IsResourcesCreatedCore => _resources != null;

        internal ResourceDictionary ResourcesCore
        {
            get
            {
                if (_resources == null)
                {
                    // an empty dictionary changes no lookup: no refresh
                    _resources = new ResourceDictionary();
                    _resources.ValuesChanged += OnResourcesChanged;
                }
                return _resources;
            }
            set
            {
                if (_resources == value)
                    return;
                OnPropertyChanging(nameof(IResourcesProvider.Resources));
                if (_resources != null)
                    _resources.ValuesChanged -= OnResourcesChanged;
                _resources = value;
                if (_resources != null)
                    _resources.ValuesChanged += OnResourcesChanged;
                OnResourcesChanged(this, EventArgs.Empty);
                OnPropertyChanged(nameof(IResourcesProvider.Resources));
            }
        }

        internal virtual void OnResourcesChanged(object sender, EventArgs e) => RefreshTree();

        // A key is looked up in this element's resources, then its parents', then Application.Current's.
        internal override bool TryFindResource(string key, out object value)
        {
            var app = Application.Current;
            bool appSeen = false;
            for (var e = this; e != null; e = e._parent)
            {
                if (e._resources != null && e._resources.TryGetValue(key, out value))
                    return true;
                appSeen |= e == app;
            }
            if (!appSeen && app?._resources != null && app._resources.TryGetValue(key, out value))
                return true;
            value = null;
            return false;
        }

        // Whether a lookup through e sees more than Application.Current's resources: if not, a new parent changes nothing below
        // this element (built bottom-up, each element refreshes itself when parented).
        static bool ChainHasResources(Element e)
        {
            for (; e != null; e = e._parent)
                if (e is Application || e._resources != null && (e._resources.Count > 0 || e._resources.MergedDictionaries.Count > 0))
                    return true;
            return false;
        }

        // Re-resolves dynamic resources and styles here and below (after the resource chain changed).
        internal void RefreshTree()
        {
            RefreshSelf();
            foreach (var child in AllChildren.ToArray())
                child.RefreshTree();
        }

        void RefreshSelf()
        {
            RefreshDynamicResources();
            RefreshStyle();
        }

        internal virtual void RefreshStyle()
        {
        }
    }

    public class NavigableElement : Element
    {
        public static readonly BindableProperty StyleProperty = BindableProperty.Create(nameof(Style), typeof(Style), typeof(NavigableElement),
            null, propertyChanged: (b, o, n) => ((NavigableElement)b).RefreshStyle());

        readonly MergedStyle _mergedStyle;
        NavigationProxy _navigation;

        internal NavigableElement() => _mergedStyle = new MergedStyle(this);

        public INavigation Navigation => NavigationProxy;

        internal NavigationProxy NavigationProxy => _navigation ??= new NavigationProxy(this);

        public Style Style
        {
            get => (Style)GetValue(StyleProperty);
            set => SetValue(StyleProperty, value);
        }

        [TypeConverter(typeof(ListStringTypeConverter))]
        public IList<string> StyleClass
        {
            get => _mergedStyle.StyleClass;
            set
            {
                OnPropertyChanging();
                _mergedStyle.StyleClass = value;
                RefreshStyle();
                OnPropertyChanged();
            }
        }

        internal override void RefreshStyle() => _mergedStyle.Refresh();
    }
}
