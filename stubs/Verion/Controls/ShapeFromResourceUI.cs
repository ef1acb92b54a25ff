// Stand-in for Verion (Verion.Presentation.View.Components.XamarinForms.ShapeFromResourceUI): a shapefile map with no
// renderer: it holds the shapes with their attributes, a zoom and a centre, and shows them as labels.
using System;
using System.Collections.Generic;
using System.Globalization;
using NetTopologySuite.Features;
using NetTopologySuite.Geometries;
using Verion.Presentation.View.Layout.XamarinForms.Controls;
using Xamarin.Forms;

namespace Verion.Presentation.View.Components.XamarinForms
{
    public partial class ShapeFromResourceUI : ContentView
    {
        public static readonly BindableProperty ShapeProperty =
            Apoio.Propriedade<ShapeFromResourceUI, IList<Feature>>(nameof(Shape), modo: BindingMode.TwoWay, aoMudar: m => m.FormasMudaram());

        public static readonly BindableProperty ZoomProperty =
            Apoio.Propriedade<ShapeFromResourceUI, double>(nameof(Zoom), 1.0, aoMudar: m => m.Mostrar());

        readonly Xamarin.Forms.Label formas = new Xamarin.Forms.Label();
        readonly Xamarin.Forms.Label zoom = new Xamarin.Forms.Label();
        readonly Xamarin.Forms.Label centro = new Xamarin.Forms.Label();
        Coordinate coordenadaDoCentro;

        public ShapeFromResourceUI()
        {
            Content = new StackLayout { Children = { formas, zoom, centro } };
            Mostrar();
        }

        public IList<Feature> Shape
        {
            get => (IList<Feature>)GetValue(ShapeProperty);
            set => SetValue(ShapeProperty, value);
        }

        public double Zoom
        {
            get => (double)GetValue(ZoomProperty);
            set => SetValue(ZoomProperty, value);
        }

        public void Clear() => Shape = null;

        public void LoadShapefile(IList<Feature> shapes) => Shape = shapes;

        // Centres the view on the middle of the shapes' extent.
        public void Centralize()
        {
            var extensao = new Envelope();
            foreach (var forma in Shape ?? Array.Empty<Feature>())
                extensao.ExpandToInclude(forma.Geometry.EnvelopeInternal);
            coordenadaDoCentro = extensao.IsNull ? null : extensao.Centre;
            Mostrar();
        }

        public void ZoomIn() => Zoom *= 2;

        public void ZoomOut() => Zoom /= 2;

        // Other shapes: a new view, not centred yet.
        void FormasMudaram()
        {
            coordenadaDoCentro = null;
            Zoom = 1;
            Mostrar();
        }

        void Mostrar()
        {
            var cultura = CultureInfo.CurrentCulture;
            formas.Text = "Formas: " + (Shape?.Count ?? 0);
            zoom.Text = string.Format(cultura, "Zoom: {0}x", Zoom);
            centro.Text = coordenadaDoCentro == null ? "Centro: -"
                : string.Format(cultura, "Centro: {0:N4}; {1:N4}", coordenadaDoCentro.X, coordenadaDoCentro.Y);
        }
    }
}
