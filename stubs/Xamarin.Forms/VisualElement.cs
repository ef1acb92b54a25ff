// Stand-in for Xamarin.Forms (Xamarin.Forms.VisualElement, FocusEventArgs, SizeRequest, MeasureFlags): a plain working
// replacement; Layout(bounds) sets the geometry and lays out the children, no renderer.
using System;

namespace Xamarin.Forms
{
    public class FocusEventArgs : EventArgs
    {
        public FocusEventArgs(VisualElement visualElement, bool isFocused)
        {
            VisualElement = visualElement ?? throw new ArgumentNullException(nameof(visualElement));
            IsFocused = isFocused;
        }

        public bool IsFocused { get; }
        public VisualElement VisualElement { get; }
    }

    [Flags]
    public enum MeasureFlags
    {
        None = 0,
        IncludeMargins = 1 << 0
    }

    public struct SizeRequest
    {
        public SizeRequest(Size request, Size minimum)
        {
            Request = request;
            Minimum = minimum;
        }

        public SizeRequest(Size request) : this(request, request)
        {
        }

        public Size Request { get; set; }
        public Size Minimum { get; set; }

        public override string ToString() => $"{{Request={Request} Minimum={Minimum}}}";
    }

    public class VisualElement : NavigableElement, IResourcesProvider
    {
        // Rough sizes for measuring without a renderer.
        internal const double DefaultItemSize = 40;

        public static readonly BindableProperty IsVisibleProperty = BindableProperty.Create(nameof(IsVisible), typeof(bool), typeof(VisualElement), true);
        public static readonly BindableProperty IsEnabledProperty = BindableProperty.Create(nameof(IsEnabled), typeof(bool), typeof(VisualElement), true);
        public static readonly BindableProperty OpacityProperty = BindableProperty.Create(nameof(Opacity), typeof(double), typeof(VisualElement), 1d,
            coerceValue: (b, v) => Math.Min(1, Math.Max(0, (double)v)));
        public static readonly BindableProperty BackgroundColorProperty = BindableProperty.Create(nameof(BackgroundColor), typeof(Color), typeof(VisualElement), Color.Default);
        public static readonly BindableProperty BackgroundProperty = BindableProperty.Create(nameof(Background), typeof(Brush), typeof(VisualElement), Brush.Default);
        public static readonly BindableProperty WidthRequestProperty = BindableProperty.Create(nameof(WidthRequest), typeof(double), typeof(VisualElement), -1d);
        public static readonly BindableProperty HeightRequestProperty = BindableProperty.Create(nameof(HeightRequest), typeof(double), typeof(VisualElement), -1d);
        public static readonly BindableProperty TranslationXProperty = BindableProperty.Create(nameof(TranslationX), typeof(double), typeof(VisualElement), 0d);
        public static readonly BindableProperty TranslationYProperty = BindableProperty.Create(nameof(TranslationY), typeof(double), typeof(VisualElement), 0d);

        static readonly BindablePropertyKey XPropertyKey = BindableProperty.CreateReadOnly(nameof(X), typeof(double), typeof(VisualElement), 0d);
        static readonly BindablePropertyKey YPropertyKey = BindableProperty.CreateReadOnly(nameof(Y), typeof(double), typeof(VisualElement), 0d);
        static readonly BindablePropertyKey WidthPropertyKey = BindableProperty.CreateReadOnly(nameof(Width), typeof(double), typeof(VisualElement), -1d);
        static readonly BindablePropertyKey HeightPropertyKey = BindableProperty.CreateReadOnly(nameof(Height), typeof(double), typeof(VisualElement), -1d);
        static readonly BindablePropertyKey IsFocusedPropertyKey = BindableProperty.CreateReadOnly(nameof(IsFocused), typeof(bool), typeof(VisualElement), false,
            propertyChanged: (b, o, n) => ((VisualElement)b).OnIsFocusedChanged((bool)n));

        public static readonly BindableProperty XProperty = XPropertyKey.BindableProperty;
        public static readonly BindableProperty YProperty = YPropertyKey.BindableProperty;
        public static readonly BindableProperty WidthProperty = WidthPropertyKey.BindableProperty;
        public static readonly BindableProperty HeightProperty = HeightPropertyKey.BindableProperty;
        public static readonly BindableProperty IsFocusedProperty = IsFocusedPropertyKey.BindableProperty;

        protected internal VisualElement()
        {
        }

        public event EventHandler<FocusEventArgs> Focused;
        public event EventHandler<FocusEventArgs> Unfocused;
        public event EventHandler SizeChanged;

        public bool IsVisible
        {
            get => (bool)GetValue(IsVisibleProperty);
            set => SetValue(IsVisibleProperty, value);
        }

        // As in Xamarin.Forms, IsEnabledCore (e.g. a Button's command that can't execute) can disable an element.
        public bool IsEnabled
        {
            get => (bool)GetValue(IsEnabledProperty) && IsEnabledCore;
            set => SetValue(IsEnabledProperty, value);
        }

        protected virtual bool IsEnabledCore => true;

        protected void RefreshIsEnabledProperty() => OnPropertyChanged(nameof(IsEnabled));

        public double Opacity
        {
            get => (double)GetValue(OpacityProperty);
            set => SetValue(OpacityProperty, value);
        }

        public Color BackgroundColor
        {
            get => (Color)GetValue(BackgroundColorProperty);
            set => SetValue(BackgroundColorProperty, value);
        }

        public Brush Background
        {
            get => (Brush)GetValue(BackgroundProperty);
            set => SetValue(BackgroundProperty, value);
        }

        public double WidthRequest
        {
            get => (double)GetValue(WidthRequestProperty);
            set => SetValue(WidthRequestProperty, value);
        }

        public double HeightRequest
        {
            get => (double)GetValue(HeightRequestProperty);
            set => SetValue(HeightRequestProperty, value);
        }

        public double TranslationX
        {
            get => (double)GetValue(TranslationXProperty);
            set => SetValue(TranslationXProperty, value);
        }

        public double TranslationY
        {
            get => (double)GetValue(TranslationYProperty);
            set => SetValue(TranslationYProperty, value);
        }

        public double X => (double)GetValue(XProperty);
        public double Y => (double)GetValue(YProperty);
        public double Width => (double)GetValue(WidthProperty);
        public double Height => (double)GetValue(HeightProperty);

        public bool IsFocused => (bool)GetValue(IsFocusedProperty);

        public ResourceDictionary Resources
        {
            get => ResourcesCore;
            set => ResourcesCore = value;
        }

        bool IResourcesProvider.IsResourcesCreated => IsResourcesCreatedCore;

        // No keyboard or renderer here: focusing always succeeds on an enabled element.
        public bool Focus()
        {
            if (IsFocused)
                return true;
            if (!IsEnabled)
                return false;
            // In Xamarin.Forms the renderer grants focus, and Focus returns false when none
            // handles the request; this stub sets IsFocused itself.
            SetValue(IsFocusedPropertyKey, true);
            return true;
        }

        public void Unfocus()
        {
            if (IsFocused)
                SetValue(IsFocusedPropertyKey, false);
        }

        void OnIsFocusedChanged(bool focused)
        {
            if (focused)
                Focused?.Invoke(this, new FocusEventArgs(this, true));
            else
                Unfocused?.Invoke(this, new FocusEventArgs(this, false));
        }

        // Sets X, Y, Width and Height and lays out the children (on every call, so that changed content is laid out again).
        public void Layout(Rectangle bounds)
        {
            // Xamarin.Forms returns at once when the new bounds equal the current ones; this stub
            // stores them and calls OnSizeAllocated anyway.
            bool sizeChanged = bounds.Width != Width || bounds.Height != Height;
            SetValue(XPropertyKey, bounds.X);
            SetValue(YPropertyKey, bounds.Y);
            SetValue(WidthPropertyKey, bounds.Width);
            SetValue(HeightPropertyKey, bounds.Height);
            SizeAllocated(bounds.Width, bounds.Height);
            if (sizeChanged)
                SizeChanged?.Invoke(this, EventArgs.Empty);
        }

        protected void SizeAllocated(double width, double height) => OnSizeAllocated(width, height);

        protected virtual void OnSizeAllocated(double width, double height)
        {
        }

        // A rough measure: WidthRequest/HeightRequest when set, else OnMeasure's estimate; nothing when invisible.
        public SizeRequest Measure(double widthConstraint, double heightConstraint, MeasureFlags flags = MeasureFlags.None)
        {
            if (!IsVisible)
                return new SizeRequest(Size.Zero);
            var size = OnMeasure(widthConstraint, heightConstraint).Request;
            double width = WidthRequest >= 0 ? WidthRequest : size.Width;
            double height = HeightRequest >= 0 ? HeightRequest : size.Height;
            if ((flags & MeasureFlags.IncludeMargins) != 0 && this is View view)
            {
                width += view.Margin.HorizontalThickness;
                height += view.Margin.VerticalThickness;
            }
            // Minimum always equals Request here; Xamarin.Forms derives Minimum from
            // MinimumWidthRequest and MinimumHeightRequest, which this stub lacks.
            return new SizeRequest(new Size(width, height));
        }

        protected virtual SizeRequest OnMeasure(double widthConstraint, double heightConstraint)
            => new SizeRequest(new Size(DefaultItemSize, DefaultItemSize));
    }
}
