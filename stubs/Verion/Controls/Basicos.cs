// Stand-in for Verion (Verion.Presentation.View.Layout.XamarinForms.Controls: ProportionalLabel, ImageVerion,
// ProportionalEntry, Label, Button, ProportionalFrame, EventToICommandTapGestureRecognizer): plain Xamarin.Forms controls.
// The proportional sizes are kept as values; there is no renderer to scale them.
using Xamarin.Forms;

namespace Verion.Presentation.View.Layout.XamarinForms.Controls
{
    public class ProportionalLabel : Xamarin.Forms.Label
    {
    }

    public class ImageVerion : Image
    {
    }

    public class ProportionalEntry : Entry
    {
    }

    public class Label : Xamarin.Forms.Label
    {
        public static readonly BindableProperty ProportionalWidthProperty = Apoio.Propriedade<Label, double>(nameof(ProportionalWidth));

        public double ProportionalWidth
        {
            get => (double)GetValue(ProportionalWidthProperty);
            set => SetValue(ProportionalWidthProperty, value);
        }
    }

    public class Button : Xamarin.Forms.Button
    {
    }

    public class ProportionalFrame : Frame
    {
        public static readonly BindableProperty ProportionalHeightProperty = Apoio.Propriedade<ProportionalFrame, double>(nameof(ProportionalHeight));

        public static readonly BindableProperty ProportionalWidthProperty = Apoio.Propriedade<ProportionalFrame, double>(nameof(ProportionalWidth));

        public static readonly BindableProperty BorderThicknessProperty = Apoio.Propriedade<ProportionalFrame, double>(nameof(BorderThickness));

        public double ProportionalHeight
        {
            get => (double)GetValue(ProportionalHeightProperty);
            set => SetValue(ProportionalHeightProperty, value);
        }

        public double ProportionalWidth
        {
            get => (double)GetValue(ProportionalWidthProperty);
            set => SetValue(ProportionalWidthProperty, value);
        }

        public double BorderThickness
        {
            get => (double)GetValue(BorderThicknessProperty);
            set => SetValue(BorderThicknessProperty, value);
        }
    }

    public class EventToICommandTapGestureRecognizer : TapGestureRecognizer
    {
    }
}
