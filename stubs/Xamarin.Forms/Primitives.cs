// Stand-in for Xamarin.Forms (the value types and enums: Color, Thickness, LayoutOptions, Rectangle, Size, Point, Easing,
// Brush/SolidColorBrush, TextAlignment, FontAttributes, NamedSize, StackOrientation): a plain working
// replacement.
using System;
using System.Globalization;

namespace Xamarin.Forms
{
    [TypeConverter(typeof(ColorTypeConverter))]
    public struct Color : IEquatable<Color>
    {
        readonly bool _isDefault;

        public Color(double r, double g, double b, double a)
        {
            R = Clamp(r);
            G = Clamp(g);
            B = Clamp(b);
            A = Clamp(a);
            _isDefault = false;
        }

        Color(bool isDefault)
        {
            R = G = B = A = -1;
            _isDefault = isDefault;
        }

        static double Clamp(double v) => double.IsNaN(v) ? 0 : Math.Min(1, Math.Max(0, v));

        public double R { get; }
        public double G { get; }
        public double B { get; }
        public double A { get; }
        public bool IsDefault => _isDefault;

        public static Color Default => new Color(true);

        public static readonly Color Transparent = FromRgba(255, 255, 255, 0);
        public static readonly Color Black = FromRgb(0, 0, 0);
        public static readonly Color White = FromRgb(255, 255, 255);
        public static readonly Color Red = FromRgb(255, 0, 0);
        public static readonly Color Green = FromRgb(0, 128, 0);
        public static readonly Color Gray = FromRgb(128, 128, 128);
        public static readonly Color Silver = FromRgb(192, 192, 192);

        public static Color FromRgb(int r, int g, int b) => FromRgba(r, g, b, 255);
        public static Color FromRgba(int r, int g, int b, int a) => new Color(r / 255.0, g / 255.0, b / 255.0, a / 255.0);

        // "#RGB", "#ARGB", "#RRGGBB" or "#AARRGGBB" ('#' optional); anything else gives Color.Default.
        public static Color FromHex(string hex)
        {
            hex = hex?.Trim().TrimStart('#');
            if (string.IsNullOrEmpty(hex) || !uint.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out uint v))
                return Default;
            switch (hex.Length)
            {
                case 3:
                    return FromRgb((int)(v >> 8 & 0xF) * 17, (int)(v >> 4 & 0xF) * 17, (int)(v & 0xF) * 17);
                case 4:
                    return FromRgba((int)(v >> 8 & 0xF) * 17, (int)(v >> 4 & 0xF) * 17, (int)(v & 0xF) * 17, (int)(v >> 12 & 0xF) * 17);
                case 6:
                    return FromRgb((int)(v >> 16 & 0xFF), (int)(v >> 8 & 0xFF), (int)(v & 0xFF));
                case 8:
                    return FromRgba((int)(v >> 16 & 0xFF), (int)(v >> 8 & 0xFF), (int)(v & 0xFF), (int)(v >> 24));
                default:
                    return Default;
            }
        }

        public bool Equals(Color other)
            => _isDefault || other._isDefault ? _isDefault == other._isDefault : R == other.R && G == other.G && B == other.B && A == other.A;

        public override bool Equals(object obj) => obj is Color other && Equals(other);

        public override int GetHashCode() => _isDefault ? -1 : HashCode.Combine(R, G, B, A);

        public static bool operator ==(Color a, Color b) => a.Equals(b);

        public static bool operator !=(Color a, Color b) => !a.Equals(b);

        public override string ToString()
            => IsDefault ? "[Color: Default]" : string.Format(CultureInfo.InvariantCulture, "[Color: A={0}, R={1}, G={2}, B={3}]", A, R, G, B);
    }

    [TypeConverter(typeof(ThicknessTypeConverter))]
    public struct Thickness : IEquatable<Thickness>
    {
        public Thickness(double uniformSize) : this(uniformSize, uniformSize, uniformSize, uniformSize)
        {
        }

        public Thickness(double horizontalSize, double verticalSize) : this(horizontalSize, verticalSize, horizontalSize, verticalSize)
        {
        }

        public Thickness(double left, double top, double right, double bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public double Left { get; set; }
        public double Top { get; set; }
        public double Right { get; set; }
        public double Bottom { get; set; }
        public double HorizontalThickness => Left + Right;
        public double VerticalThickness => Top + Bottom;

        public static implicit operator Thickness(double uniformSize) => new Thickness(uniformSize);

        public bool Equals(Thickness other) => Left == other.Left && Top == other.Top && Right == other.Right && Bottom == other.Bottom;
        public override bool Equals(object obj) => obj is Thickness other && Equals(other);
        public override int GetHashCode() => HashCode.Combine(Left, Top, Right, Bottom);
        public static bool operator ==(Thickness a, Thickness b) => a.Equals(b);
        public static bool operator !=(Thickness a, Thickness b) => !a.Equals(b);
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3}", Left, Top, Right, Bottom);
    }

    public enum LayoutAlignment
    {
        Start = 0,
        Center = 1,
        End = 2,
        Fill = 3
    }

    [TypeConverter(typeof(LayoutOptionsConverter))]
    public struct LayoutOptions : IEquatable<LayoutOptions>
    {
        /// <summary>
        /// Xamarin.Forms also has a non-expanding LayoutOptions.End; this stub has none, so End
        /// alignment without expanding needs new LayoutOptions(LayoutAlignment.End, false).
        /// </summary>
        public static readonly LayoutOptions Start = new LayoutOptions(LayoutAlignment.Start, false);
        public static readonly LayoutOptions Center = new LayoutOptions(LayoutAlignment.Center, false);
        public static readonly LayoutOptions Fill = new LayoutOptions(LayoutAlignment.Fill, false);
        public static readonly LayoutOptions StartAndExpand = new LayoutOptions(LayoutAlignment.Start, true);
        public static readonly LayoutOptions CenterAndExpand = new LayoutOptions(LayoutAlignment.Center, true);
        public static readonly LayoutOptions EndAndExpand = new LayoutOptions(LayoutAlignment.End, true);
        public static readonly LayoutOptions FillAndExpand = new LayoutOptions(LayoutAlignment.Fill, true);

        public LayoutOptions(LayoutAlignment alignment, bool expands)
        {
            Alignment = alignment;
            Expands = expands;
        }

        public LayoutAlignment Alignment { get; set; }
        public bool Expands { get; set; }

        public bool Equals(LayoutOptions other) => Alignment == other.Alignment && Expands == other.Expands;
        public override bool Equals(object obj) => obj is LayoutOptions other && Equals(other);
        public override int GetHashCode() => (int)Alignment * 2 + (Expands ? 1 : 0);
        public override string ToString() => Alignment + (Expands ? "AndExpand" : "");
    }

    public struct Point
    {
        public Point(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; set; }
        public double Y { get; set; }

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "{{X={0} Y={1}}}", X, Y);
    }

    public struct Size
    {
        public static readonly Size Zero = new Size();

        public Size(double width, double height)
        {
            Width = width;
            Height = height;
        }

        public double Width { get; set; }
        public double Height { get; set; }

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "{{Width={0} Height={1}}}", Width, Height);
    }

    public struct Rectangle
    {
        public Rectangle(double x, double y, double width, double height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }

        public double X { get; set; }
        public double Y { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }

        public override string ToString()
            => string.Format(CultureInfo.InvariantCulture, "{{X={0} Y={1} Width={2} Height={3}}}", X, Y, Width, Height);
    }

    public enum TextAlignment
    {
        Start,
        Center,
        End
    }

    [Flags]
    [TypeConverter(typeof(FontAttributesConverter))]
    public enum FontAttributes
    {
        None = 0,
        /// <summary>
        /// Xamarin.Forms also defines Italic as 1 &lt;&lt; 1; this stub has only None and Bold.
        /// </summary>
        Bold = 1 << 0
    }

    public enum NamedSize
    {
        Default = 0,
        Micro = 1,
        Small = 2,
        Medium = 3,
        Large = 4,
        Body = 5,
        Header = 6,
        Title = 7,
        Subtitle = 8,
        Caption = 9
    }

    public enum StackOrientation
    {
        Vertical,
        Horizontal
    }

    [TypeConverter(typeof(EasingTypeConverter))]
    public class Easing
    {
        /// <summary>
        /// Only SinOut and SinIn exist here; Xamarin.Forms also offers Linear, SinInOut, the Cubic,
        /// Bounce and Spring easings and others.
        /// </summary>
        public static readonly Easing SinOut = new Easing(x => Math.Sin(x * Math.PI * 0.5));
        public static readonly Easing SinIn = new Easing(x => 1.0 - Math.Cos(x * Math.PI * 0.5));

        readonly Func<double, double> _easingFunc;

        public Easing(Func<double, double> easingFunc) => _easingFunc = easingFunc ?? throw new ArgumentNullException(nameof(easingFunc));

        public double Ease(double v) => _easingFunc(v);

        public static implicit operator Easing(Func<double, double> func) => new Easing(func);
    }

    public abstract class Brush : Element
    {
        public static Brush Default => new SolidColorBrush(Color.Default);
    }

    public class SolidColorBrush : Brush
    {
        public static readonly BindableProperty ColorProperty = BindableProperty.Create(nameof(Color), typeof(Color), typeof(SolidColorBrush), Color.Default);

        public SolidColorBrush(Color color) => Color = color;

        public virtual Color Color
        {
            get => (Color)GetValue(ColorProperty);
            set => SetValue(ColorProperty, value);
        }

        public override bool Equals(object obj) => obj is SolidColorBrush other && other.Color == Color;

        public override int GetHashCode() => Color.GetHashCode();
    }
}
