// Stand-in for Xamarin.Forms (Xamarin.Forms.Grid, IGridList, GridLength, GridUnitType, ColumnDefinition, RowDefinition, their
// collections and type converters): a plain working replacement with a rough layout pass.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;

namespace Xamarin.Forms
{
    public enum GridUnitType
    {
        Absolute,
        Star,
        Auto
    }

    [TypeConverter(typeof(GridLengthTypeConverter))]
    public struct GridLength : IEquatable<GridLength>
    {
        public static GridLength Auto => new GridLength(1, GridUnitType.Auto);
        public static GridLength Star => new GridLength(1, GridUnitType.Star);

        public GridLength(double value) : this(value, GridUnitType.Absolute)
        {
        }

        public GridLength(double value, GridUnitType type)
        {
            if (value < 0 || double.IsNaN(value))
                throw new ArgumentException("value is less than 0 or is not a number", nameof(value));
            Value = value;
            GridUnitType = type;
        }

        public double Value { get; }
        public GridUnitType GridUnitType { get; }
        public bool IsAbsolute => GridUnitType == GridUnitType.Absolute;
        public bool IsAuto => GridUnitType == GridUnitType.Auto;
        public bool IsStar => GridUnitType == GridUnitType.Star;

        public static implicit operator GridLength(double absoluteValue) => new GridLength(absoluteValue);

        public bool Equals(GridLength other) => Value == other.Value && GridUnitType == other.GridUnitType;
        public override bool Equals(object obj) => obj is GridLength other && Equals(other);
        public override int GetHashCode() => HashCode.Combine(Value, GridUnitType);
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "{0}.{1}", Value, GridUnitType);
    }

    // "auto", "*", "2*", "0.11*" or an absolute "0.0593".
    public class GridLengthTypeConverter : TypeConverter
    {
        public override object ConvertFromInvariantString(string value)
        {
            var text = value?.Trim() ?? "";
            if (text.Equals("auto", StringComparison.OrdinalIgnoreCase))
                return GridLength.Auto;
            if (text == "*")
                return GridLength.Star;
            if (text.EndsWith("*", StringComparison.Ordinal)
                && double.TryParse(text.Substring(0, text.Length - 1).Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out double stars))
                return new GridLength(stars, GridUnitType.Star);
            if (double.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out double length))
                return new GridLength(length);
            throw CannotConvert(value, typeof(GridLength));
        }
    }

    public sealed class ColumnDefinition : BindableObject
    {
        public static readonly BindableProperty WidthProperty = BindableProperty.Create(nameof(Width), typeof(GridLength), typeof(ColumnDefinition), GridLength.Star,
            propertyChanged: (b, o, n) => ((ColumnDefinition)b).SizeChanged?.Invoke(b, EventArgs.Empty));

        public ColumnDefinition()
        {
        }

        public event EventHandler SizeChanged;

        [TypeConverter(typeof(GridLengthTypeConverter))]
        public GridLength Width
        {
            get => (GridLength)GetValue(WidthProperty);
            set => SetValue(WidthProperty, value);
        }
    }

    public sealed class RowDefinition : BindableObject
    {
        public static readonly BindableProperty HeightProperty = BindableProperty.Create(nameof(Height), typeof(GridLength), typeof(RowDefinition), GridLength.Star,
            propertyChanged: (b, o, n) => ((RowDefinition)b).SizeChanged?.Invoke(b, EventArgs.Empty));

        public RowDefinition()
        {
        }

        public event EventHandler SizeChanged;

        [TypeConverter(typeof(GridLengthTypeConverter))]
        public GridLength Height
        {
            get => (GridLength)GetValue(HeightProperty);
            set => SetValue(HeightProperty, value);
        }
    }

    /// <summary>
    /// Unlike Xamarin.Forms, whose definition collections raise ItemSizeChanged when a definition
    /// is added, removed or resized so that the owning grid lays itself out again, this stub is a
    /// plain Collection that notifies nothing. Also, no grid listens for a definition's SizeChanged
    /// here.
    /// </summary>
    public class DefinitionCollection<T> : Collection<T> where T : BindableObject
    {
        internal DefinitionCollection()
        {
        }
    }

    public sealed class ColumnDefinitionCollection : DefinitionCollection<ColumnDefinition>
    {
    }

    public sealed class RowDefinitionCollection : DefinitionCollection<RowDefinition>
    {
    }

    public class ColumnDefinitionCollectionTypeConverter : TypeConverter
    {
        public override object ConvertFromInvariantString(string value)
        {
            var collection = new ColumnDefinitionCollection();
            foreach (var length in DefinitionParser.Parse(value))
                collection.Add(new ColumnDefinition { Width = length });
            return collection;
        }
    }

    public class RowDefinitionCollectionTypeConverter : TypeConverter
    {
        public override object ConvertFromInvariantString(string value)
        {
            var collection = new RowDefinitionCollection();
            foreach (var length in DefinitionParser.Parse(value))
                collection.Add(new RowDefinition { Height = length });
            return collection;
        }
    }

    static class DefinitionParser
    {
        static readonly GridLengthTypeConverter s_converter = new GridLengthTypeConverter();

        internal static IEnumerable<GridLength> Parse(string value)
        {
            if (value == null)
                throw new InvalidOperationException("Cannot convert null into a definition collection");
            return value.Split(',').Select(part => (GridLength)s_converter.ConvertFromInvariantString(part)).ToList();
        }
    }

    public interface IGridList<T> : IList<T> where T : View
    {
        void Add(View view, int left, int top);
        void Add(View view, int left, int right, int top, int bottom);
    }

    public class Grid : Layout<View>
    {
        public static readonly BindableProperty RowProperty = BindableProperty.CreateAttached("Row", typeof(int), typeof(Grid), 0,
            validateValue: (b, v) => (int)v >= 0);
        public static readonly BindableProperty RowSpanProperty = BindableProperty.CreateAttached("RowSpan", typeof(int), typeof(Grid), 1,
            validateValue: (b, v) => (int)v >= 1);
        public static readonly BindableProperty ColumnProperty = BindableProperty.CreateAttached("Column", typeof(int), typeof(Grid), 0,
            validateValue: (b, v) => (int)v >= 0);
        public static readonly BindableProperty ColumnSpanProperty = BindableProperty.CreateAttached("ColumnSpan", typeof(int), typeof(Grid), 1,
            validateValue: (b, v) => (int)v >= 1);
        public static readonly BindableProperty RowSpacingProperty = BindableProperty.Create(nameof(RowSpacing), typeof(double), typeof(Grid), 6d);
        public static readonly BindableProperty ColumnSpacingProperty = BindableProperty.Create(nameof(ColumnSpacing), typeof(double), typeof(Grid), 6d);
        public static readonly BindableProperty ColumnDefinitionsProperty = BindableProperty.Create(nameof(ColumnDefinitions), typeof(ColumnDefinitionCollection),
            typeof(Grid), null, validateValue: (b, v) => v != null, defaultValueCreator: b => new ColumnDefinitionCollection());
        public static readonly BindableProperty RowDefinitionsProperty = BindableProperty.Create(nameof(RowDefinitions), typeof(RowDefinitionCollection),
            typeof(Grid), null, validateValue: (b, v) => v != null, defaultValueCreator: b => new RowDefinitionCollection());

        sealed class GridElementCollection : ElementCollection<View>, IGridList<View>
        {
            readonly Grid _grid;

            internal GridElementCollection(ObservableCollection<Element> inner, Grid grid) : base(inner) => _grid = grid;

            public void Add(View view, int left, int top)
            {
                if (left < 0 || top < 0)
                    throw new ArgumentOutOfRangeException(left < 0 ? nameof(left) : nameof(top));
                Add(view, left, left + 1, top, top + 1);
            }

            public void Add(View view, int left, int right, int top, int bottom)
            {
                // Here a null view with a valid span is not rejected up front and fails in SetRow,
                // unlike Xamarin.Forms, which throws ArgumentNullException for it. Every bad span
                // here reports the view argument, where Xamarin.Forms names left, top, right or
                // bottom.
                if (left < 0 || top < 0 || left >= right || top >= bottom)
                    throw new ArgumentOutOfRangeException(nameof(view), "Invalid cell span");
                SetRow(view, top);
                SetRowSpan(view, bottom - top);
                SetColumn(view, left);
                SetColumnSpan(view, right - left);
                Add(view);
            }
        }

        internal override ElementCollection<View> CreateChildren() => new GridElementCollection(InternalChildren, this);

        public new IGridList<View> Children => (IGridList<View>)base.Children;

        [TypeConverter(typeof(ColumnDefinitionCollectionTypeConverter))]
        public ColumnDefinitionCollection ColumnDefinitions
        {
            get => (ColumnDefinitionCollection)GetValue(ColumnDefinitionsProperty);
            set => SetValue(ColumnDefinitionsProperty, value);
        }

        [TypeConverter(typeof(RowDefinitionCollectionTypeConverter))]
        public RowDefinitionCollection RowDefinitions
        {
            get => (RowDefinitionCollection)GetValue(RowDefinitionsProperty);
            set => SetValue(RowDefinitionsProperty, value);
        }

        public double RowSpacing
        {
            get => (double)GetValue(RowSpacingProperty);
            set => SetValue(RowSpacingProperty, value);
        }

        public double ColumnSpacing
        {
            get => (double)GetValue(ColumnSpacingProperty);
            set => SetValue(ColumnSpacingProperty, value);
        }

        public static int GetRow(BindableObject bindable) => (int)bindable.GetValue(RowProperty);
        public static int GetRowSpan(BindableObject bindable) => (int)bindable.GetValue(RowSpanProperty);
        public static int GetColumn(BindableObject bindable) => (int)bindable.GetValue(ColumnProperty);
        public static int GetColumnSpan(BindableObject bindable) => (int)bindable.GetValue(ColumnSpanProperty);
        public static void SetRow(BindableObject bindable, int value) => bindable.SetValue(RowProperty, value);
        public static void SetRowSpan(BindableObject bindable, int value) => bindable.SetValue(RowSpanProperty, value);
        public static void SetColumn(BindableObject bindable, int value) => bindable.SetValue(ColumnProperty, value);
        public static void SetColumnSpan(BindableObject bindable, int value) => bindable.SetValue(ColumnSpanProperty, value);

        // The largest measured size (margins included) of the visible children that sit in one track only: what an Auto
        // track takes (0 when it holds none).
        static double[] ChildSizes(View[] children, int count, bool rows)
        {
            var sizes = new double[count];
            foreach (var child in children)
            {
                int start = rows ? GetRow(child) : GetColumn(child);
                if (!child.IsVisible || (rows ? GetRowSpan(child) : GetColumnSpan(child)) != 1 || start >= count)
                    continue;
                var size = child.Measure(double.PositiveInfinity, double.PositiveInfinity, MeasureFlags.IncludeMargins).Request;
                sizes[start] = Math.Max(sizes[start], rows ? size.Height : size.Width);
            }
            return sizes;
        }

        static List<GridLength> Definitions(IEnumerable<GridLength> defined, int needed)
        {
            var all = defined.ToList();
            while (all.Count < Math.Max(1, needed))
                all.Add(GridLength.Star);
            return all;
        }

        // Sizes of the tracks: absolute as given, auto as its largest child, stars share what is left (spacing subtracted).
        // Children placed past the defined tracks get implicit star tracks (the default definition).
        static double[] Tracks(List<GridLength> all, View[] children, bool rows, double available, double spacing)
        {
            var sizes = new double[all.Count];
            var auto = all.Exists(l => l.IsAuto) ? ChildSizes(children, all.Count, rows) : null;
            double rest = Math.Max(0, available - spacing * (all.Count - 1));
            double stars = 0;
            for (int i = 0; i < all.Count; i++)
            {
                if (all[i].IsStar)
                    stars += all[i].Value;
                else
                    rest -= sizes[i] = all[i].IsAbsolute ? all[i].Value : auto[i];
            }
            rest = Math.Max(0, rest);
            for (int i = 0; i < all.Count; i++)
                if (all[i].IsStar)
                    sizes[i] = stars > 0 ? rest * all[i].Value / stars : 0;
            return sizes;
        }

        static double Span(double[] sizes, int start, int span, double spacing, out double offset)
        {
            offset = 0;
            for (int i = 0; i < start && i < sizes.Length; i++)
                offset += sizes[i] + spacing;
            double length = 0;
            int end = Math.Min(sizes.Length, start + span);
            for (int i = start; i < end; i++)
                length += sizes[i] + (i > start ? spacing : 0);
            return length;
        }

        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            var children = Children.ToArray();
            var rows = Tracks(Definitions(RowDefinitions.Select(r => r.Height), children.Select(c => GetRow(c) + GetRowSpan(c)).DefaultIfEmpty(0).Max()),
                children, true, height, RowSpacing);
            var columns = Tracks(Definitions(ColumnDefinitions.Select(c => c.Width), children.Select(c => GetColumn(c) + GetColumnSpan(c)).DefaultIfEmpty(0).Max()),
                children, false, width, ColumnSpacing);
            // Unlike Xamarin.Forms, which skips children whose IsVisible is false, this stub gives
            // every child a bounding region. Invisible children are still left out of the Auto
            // sizes in ChildSizes.
            foreach (var child in children)
            {
                double h = Span(rows, GetRow(child), GetRowSpan(child), RowSpacing, out double top);
                double w = Span(columns, GetColumn(child), GetColumnSpan(child), ColumnSpacing, out double left);
                LayoutChildIntoBoundingRegion(child, new Rectangle(x + left, y + top, w, h));
            }
        }

        // Rough, as Xamarin.Forms measures a grid without constraints: absolute tracks as given, auto and implicit tracks (no
        // definitions) as their largest child, star tracks proportional to their weights so that each holds its largest child
        // (when no child sits in a star track: 40 per star row, 120 per star column); plus spacing and padding.
        protected override SizeRequest OnMeasure(double widthConstraint, double heightConstraint)
        {
            var children = Children.ToArray();
            double height = MeasureTracks(RowDefinitions.Select(r => r.Height).ToList(), children, true, DefaultItemSize, RowSpacing);
            double width = MeasureTracks(ColumnDefinitions.Select(c => c.Width).ToList(), children, false, 3 * DefaultItemSize, ColumnSpacing);
            var padding = Padding;
            return new SizeRequest(new Size(width + padding.HorizontalThickness, height + padding.VerticalThickness));
        }

        static double MeasureTracks(List<GridLength> defined, View[] children, bool rows, double emptyStar, double spacing)
        {
            int count = Math.Max(defined.Count, Math.Max(1, children.Select(c => rows ? GetRow(c) + GetRowSpan(c) : GetColumn(c) + GetColumnSpan(c)).DefaultIfEmpty(0).Max()));
            var childSizes = ChildSizes(children, count, rows);
            double unit = 0;
            for (int i = 0; i < defined.Count; i++)
                if (defined[i].IsStar && defined[i].Value > 0)
                    unit = Math.Max(unit, childSizes[i] / defined[i].Value);
            double total = spacing * (count - 1);
            for (int i = 0; i < count; i++)
            {
                var length = i < defined.Count ? defined[i] : GridLength.Auto;
                total += length.IsAuto ? childSizes[i] : length.IsAbsolute ? length.Value : unit > 0 ? unit * length.Value : emptyStar;
            }
            return total;
        }
    }
}
