// Stand-in for Xamarin.Forms (Xamarin.Forms.Layout, Layout<T>, StackLayout, FlexLayout, ScrollView, ContentView, Frame,
// ContentPresenter): a plain working replacement with a rough layout pass (no renderer).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;

namespace Xamarin.Forms
{
    // An ObservableCollection whose Clear removes the items one by one, so every removal is seen with its item.
    sealed class ChildCollection<T> : ObservableCollection<T>
    {
        protected override void ClearItems()
        {
            while (Count > 0)
                RemoveAt(Count - 1);
        }

        // Calls added/removed (item, index) for what enters and leaves the collection.
        internal ChildCollection(Action<T, int> added, Action<T, int> removed)
        {
            CollectionChanged += (sender, e) =>
            {
                if (e.Action == NotifyCollectionChangedAction.Move)
                    return;
                if (e.OldItems != null)
                    foreach (T old in e.OldItems)
                        removed(old, e.OldStartingIndex);
                if (e.NewItems != null)
                    foreach (T item in e.NewItems)
                        added(item, e.NewStartingIndex);
            };
        }

        // A collection of logical children: parents what is added and unparents what leaves.
        internal static ChildCollection<Element> For(Element owner)
            => new ChildCollection<Element>((child, i) => owner.AddLogicalChild(child), owner.RemoveLogicalChild);
    }

    public abstract class Layout : View
    {
        public static readonly BindableProperty IsClippedToBoundsProperty = BindableProperty.Create(nameof(IsClippedToBounds), typeof(bool), typeof(Layout), false);
        public static readonly BindableProperty PaddingProperty = BindableProperty.Create(nameof(Padding), typeof(Thickness), typeof(Layout), default(Thickness),
            defaultValueCreator: b => ((Layout)b).PaddingDefaultValueCreator());

        ReadOnlyCollection<Element> _logicalChildren;

        protected internal Layout() => InternalChildren = ChildCollection<Element>.For(this);

        internal ObservableCollection<Element> InternalChildren { get; }

        internal override ReadOnlyCollection<Element> LogicalChildrenInternal => _logicalChildren ??= new ReadOnlyCollection<Element>(InternalChildren);

        public bool IsClippedToBounds
        {
            get => (bool)GetValue(IsClippedToBoundsProperty);
            set => SetValue(IsClippedToBoundsProperty, value);
        }

        public Thickness Padding
        {
            get => (Thickness)GetValue(PaddingProperty);
            set => SetValue(PaddingProperty, value);
        }

        internal virtual Thickness PaddingDefaultValueCreator() => default(Thickness);

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            UpdateChildrenLayout();
        }

        protected void UpdateChildrenLayout()
        {
            var padding = Padding;
            LayoutChildren(padding.Left, padding.Top, Math.Max(0, Width - padding.HorizontalThickness), Math.Max(0, Height - padding.VerticalThickness));
        }

        protected abstract void LayoutChildren(double x, double y, double width, double height);

        // Places the child in the region: margin subtracted, then aligned by its options (a non-Fill option gets the
        // child's measured size); an invisible child gets no size.
        public static void LayoutChildIntoBoundingRegion(VisualElement child, Rectangle region)
        {
            if (!child.IsVisible)
            {
                child.Layout(new Rectangle(region.X, region.Y, 0, 0));
                return;
            }
            if (child is View view)
            {
                var margin = view.Margin;
                region = new Rectangle(region.X + margin.Left, region.Y + margin.Top,
                    Math.Max(0, region.Width - margin.HorizontalThickness), Math.Max(0, region.Height - margin.VerticalThickness));
                var horizontal = view.HorizontalOptions.Alignment;
                var vertical = view.VerticalOptions.Alignment;
                if (horizontal != LayoutAlignment.Fill || vertical != LayoutAlignment.Fill)
                {
                    var size = view.Measure(region.Width, region.Height).Request;
                    Align(horizontal, size.Width, region.X, region.Width, out double x, out double width);
                    Align(vertical, size.Height, region.Y, region.Height, out double y, out double height);
                    region = new Rectangle(x, y, width, height);
                }
            }
            child.Layout(region);
        }

        static void Align(LayoutAlignment alignment, double desired, double start, double available, out double position, out double length)
        {
            length = alignment == LayoutAlignment.Fill ? available : Math.Min(desired, available);
            position = alignment == LayoutAlignment.Center ? start + (available - length) / 2
                : alignment == LayoutAlignment.End ? start + available - length : start;
        }

        // Content size plus padding (content measured with its margins).
        internal SizeRequest MeasureContent(View content)
        {
            var size = content?.Measure(double.PositiveInfinity, double.PositiveInfinity, MeasureFlags.IncludeMargins).Request ?? Size.Zero;
            var padding = Padding;
            return new SizeRequest(new Size(size.Width + padding.HorizontalThickness, size.Height + padding.VerticalThickness));
        }

        internal void LayoutFill(double x, double y, double width, double height)
        {
            foreach (var child in InternalChildren.OfType<VisualElement>().ToArray())
                LayoutChildIntoBoundingRegion(child, new Rectangle(x, y, width, height));
        }
    }

    // Children of a Layout<T>: mirrored into the layout's InternalChildren (which parents them).
    internal class ElementCollection<T> : Collection<T> where T : Element
    {
        readonly ObservableCollection<Element> _inner;

        internal ElementCollection(ObservableCollection<Element> inner) => _inner = inner;

        protected override void InsertItem(int index, T item)
        {
            if (item == null)
                throw new ArgumentNullException(nameof(item));
            base.InsertItem(index, item);
            _inner.Insert(index, item);
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            _inner.RemoveAt(index);
        }

        protected override void SetItem(int index, T item)
        {
            base.SetItem(index, item ?? throw new ArgumentNullException(nameof(item)));
            _inner[index] = item;
        }

        protected override void ClearItems()
        {
            while (Count > 0)
                RemoveItem(Count - 1);
        }
    }

    [ContentProperty(nameof(Children))]
    public abstract class Layout<T> : Layout where T : View
    {
        readonly ElementCollection<T> _children;

        protected Layout()
        {
            _children = CreateChildren();
            ChildAdded += (s, e) => { if (e.Element is T view) OnAdded(view); };
            ChildRemoved += (s, e) => { if (e.Element is T view) OnRemoved(view); };
        }

        internal virtual ElementCollection<T> CreateChildren() => new ElementCollection<T>(InternalChildren);

        public IList<T> Children => _children;

        protected virtual void OnAdded(T view)
        {
        }

        protected virtual void OnRemoved(T view)
        {
        }
    }

    public class StackLayout : Layout<View>
    {
        public static readonly BindableProperty OrientationProperty = BindableProperty.Create(nameof(Orientation), typeof(StackOrientation), typeof(StackLayout), StackOrientation.Vertical);
        public static readonly BindableProperty SpacingProperty = BindableProperty.Create(nameof(Spacing), typeof(double), typeof(StackLayout), 6d);

        public StackOrientation Orientation
        {
            get => (StackOrientation)GetValue(OrientationProperty);
            set => SetValue(OrientationProperty, value);
        }

        public double Spacing
        {
            get => (double)GetValue(SpacingProperty);
            set => SetValue(SpacingProperty, value);
        }

        /// <summary>
        /// Only the measured size along the stack is handed out here. Xamarin.Forms StackLayout
        /// also gives leftover space to children whose options expand, and it compresses children
        /// when they overflow.
        /// </summary>
        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            bool vertical = Orientation == StackOrientation.Vertical;
            double offset = 0;
            foreach (var child in Children.ToArray())
            {
                if (!child.IsVisible)
                {
                    LayoutChildIntoBoundingRegion(child, new Rectangle(x, y, 0, 0));
                    continue;
                }
                var size = child.Measure(width, height, MeasureFlags.IncludeMargins).Request;
                LayoutChildIntoBoundingRegion(child, vertical ? new Rectangle(x, y + offset, width, size.Height) : new Rectangle(x + offset, y, size.Width, height));
                offset += (vertical ? size.Height : size.Width) + Spacing;
            }
        }

        protected override SizeRequest OnMeasure(double widthConstraint, double heightConstraint)
        {
            bool vertical = Orientation == StackOrientation.Vertical;
            double along = 0, across = 0;
            int count = 0;
            foreach (var child in Children.Where(c => c.IsVisible))
            {
                var size = child.Measure(widthConstraint, heightConstraint, MeasureFlags.IncludeMargins).Request;
                along += vertical ? size.Height : size.Width;
                across = Math.Max(across, vertical ? size.Width : size.Height);
                count++;
            }
            along += Math.Max(0, count - 1) * Spacing;
            var padding = Padding;
            return new SizeRequest(vertical ? new Size(across + padding.HorizontalThickness, along + padding.VerticalThickness)
                : new Size(along + padding.HorizontalThickness, across + padding.VerticalThickness));
        }
    }

    // Laid out as a row of children at their measured widths (no wrapping).
    public class FlexLayout : Layout<View>
    {
        /// <summary>
        /// Children always run left to right from x here. Xamarin.Forms FlexLayout also honours
        /// Direction, JustifyContent, AlignItems and each child's Grow, Shrink and Basis.
        /// </summary>
        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            foreach (var child in Children.ToArray())
            {
                var size = child.Measure(width, height, MeasureFlags.IncludeMargins).Request;
                LayoutChildIntoBoundingRegion(child, new Rectangle(x, y, size.Width, height));
                x += size.Width;
            }
        }
    }

    [ContentProperty(nameof(Content))]
    public class ContentView : Layout
    {
        public static readonly BindableProperty ContentProperty = BindableProperty.Create(nameof(Content), typeof(View), typeof(ContentView), null,
            propertyChanged: (b, o, n) => ((ContentView)b).ReplaceContent((View)o, (View)n));

        public View Content
        {
            get => (View)GetValue(ContentProperty);
            set => SetValue(ContentProperty, value);
        }

        void ReplaceContent(View oldContent, View newContent)
        {
            if (oldContent != null)
                InternalChildren.Remove(oldContent);
            if (newContent != null)
                InternalChildren.Add(newContent);
        }

        protected override void LayoutChildren(double x, double y, double width, double height) => LayoutFill(x, y, width, height);

        protected override SizeRequest OnMeasure(double widthConstraint, double heightConstraint) => MeasureContent(Content);
    }

    public class Frame : ContentView
    {
        public static readonly BindableProperty BorderColorProperty = BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(Frame), Color.Default);
        [Obsolete("OutlineColorProperty is obsolete as of version 3.0.0. Please use BorderColorProperty instead.")]
        public static readonly BindableProperty OutlineColorProperty = BorderColorProperty;
        public static readonly BindableProperty HasShadowProperty = BindableProperty.Create(nameof(HasShadow), typeof(bool), typeof(Frame), true);
        public static readonly BindableProperty CornerRadiusProperty = BindableProperty.Create(nameof(CornerRadius), typeof(float), typeof(Frame), -1.0f,
            validateValue: (b, v) => (float)v == -1f || (float)v >= 0f);

        internal override Thickness PaddingDefaultValueCreator() => new Thickness(20);

        public Color BorderColor
        {
            get => (Color)GetValue(BorderColorProperty);
            set => SetValue(BorderColorProperty, value);
        }

        [Obsolete("OutlineColor is obsolete as of version 3.0.0. Please use BorderColor instead.")]
        public Color OutlineColor
        {
            get => BorderColor;
            set => BorderColor = value;
        }

        public bool HasShadow
        {
            get => (bool)GetValue(HasShadowProperty);
            set => SetValue(HasShadowProperty, value);
        }

        public float CornerRadius
        {
            get => (float)GetValue(CornerRadiusProperty);
            set => SetValue(CornerRadiusProperty, value);
        }
    }

    [ContentProperty(nameof(Content))]
    public class ScrollView : Layout
    {
        View _content;

        public View Content
        {
            get => _content;
            set
            {
                if (_content == value)
                    return;
                OnPropertyChanging();
                if (_content != null)
                    InternalChildren.Remove(_content);
                _content = value;
                if (_content != null)
                    InternalChildren.Add(_content);
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Content is fitted to the viewport here. Xamarin.Forms ScrollView lays content out at its
        /// measured size along its Orientation, so it can extend past the view and be scrolled;
        /// this stub keeps no scroll position.
        /// </summary>
        protected override void LayoutChildren(double x, double y, double width, double height) => LayoutFill(x, y, width, height);

        protected override SizeRequest OnMeasure(double widthConstraint, double heightConstraint) => MeasureContent(Content);
    }

    public class ContentPresenter : Layout
    {
        /// <summary>
        /// No default binding is set here. Xamarin.Forms ContentPresenter binds Content to the
        /// templated parent's Content in its constructor, so here Content stays null until it is
        /// set.
        /// </summary>
        public static readonly BindableProperty ContentProperty = BindableProperty.Create(nameof(Content), typeof(View), typeof(ContentPresenter), null,
            propertyChanged: (b, o, n) =>
            {
                var presenter = (ContentPresenter)b;
                if (o != null)
                    presenter.InternalChildren.Remove((View)o);
                if (n != null)
                    presenter.InternalChildren.Add((View)n);
            });

        public View Content
        {
            get => (View)GetValue(ContentProperty);
            set => SetValue(ContentProperty, value);
        }

        protected override void LayoutChildren(double x, double y, double width, double height) => LayoutFill(x, y, width, height);

        protected override SizeRequest OnMeasure(double widthConstraint, double heightConstraint) => MeasureContent(Content);
    }
}
