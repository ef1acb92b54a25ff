// Stand-in for Verion (Verion.Presentation.View.Components.XamarinForms.TankSpreaderUI): the spreader's tank drawing, shown
// as a label with the quantity in the tank and its size.
using System.Globalization;
using Verion.Presentation.View.Layout.XamarinForms.Controls;
using Xamarin.Forms;

namespace Verion.Presentation.View.Components.XamarinForms
{
    public class TankSpreaderUI : ContentView
    {
        public static readonly BindableProperty TankCurrentProperty =
            Apoio.Propriedade<TankSpreaderUI, float>(nameof(TankCurrent), aoMudar: t => t.Mostrar());

        public static readonly BindableProperty TankSizeProperty =
            Apoio.Propriedade<TankSpreaderUI, float>(nameof(TankSize), aoMudar: t => t.Mostrar());

        readonly Xamarin.Forms.Label nivel = new Xamarin.Forms.Label { HorizontalTextAlignment = TextAlignment.Center };

        public TankSpreaderUI()
        {
            Content = nivel;
            Mostrar();
        }

        public float TankCurrent
        {
            get => (float)GetValue(TankCurrentProperty);
            set => SetValue(TankCurrentProperty, value);
        }

        public float TankSize
        {
            get => (float)GetValue(TankSizeProperty);
            set => SetValue(TankSizeProperty, value);
        }

        void Mostrar() => nivel.Text = string.Format(CultureInfo.CurrentCulture, "Tanque: {0:N1} / {1:N0}", TankCurrent, TankSize);
    }
}
