// Stand-in for Verion (Verion.Presentation.View.Components.XamarinForms.ShapeFromResourceUI): a shapefile map with no
// renderer: it holds the shapes with their attributes, a zoom and a centre, and shows them as labels.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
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

        // The range of the shapes' first numeric attribute (a prescription map's dose).
        public static readonly BindableProperty DoseMinimaProperty = Apoio.Propriedade<ShapeFromResourceUI, double>(nameof(DoseMinima));

        public static readonly BindableProperty DoseMaximaProperty = Apoio.Propriedade<ShapeFromResourceUI, double>(nameof(DoseMaxima));

        readonly Xamarin.Forms.Label formas = new Xamarin.Forms.Label();
        readonly Xamarin.Forms.Label zoom = new Xamarin.Forms.Label();
        readonly Xamarin.Forms.Label centro = new Xamarin.Forms.Label();
        readonly Xamarin.Forms.Label dose = new Xamarin.Forms.Label();
        Coordinate coordenadaDoCentro;

        public ShapeFromResourceUI()
        {
            Content = new StackLayout { Children = { formas, zoom, centro, dose } };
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

        public double DoseMinima
        {
            get => (double)GetValue(DoseMinimaProperty);
            set => SetValue(DoseMinimaProperty, value);
        }

        public double DoseMaxima
        {
            get => (double)GetValue(DoseMaximaProperty);
            set => SetValue(DoseMaximaProperty, value);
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

        // Other shapes: a new view, not centred yet, and their dose range.
        void FormasMudaram()
        {
            coordenadaDoCentro = null;
            Zoom = 1;
            var valores = new List<double>();
            var atributo = Shape?.SelectMany(f => f.Attributes.GetNames().Where(n => EhNumero(f.Attributes[n]))).FirstOrDefault();
            if (atributo != null)
                valores.AddRange(Shape.Select(f => f.Attributes[atributo]).Where(EhNumero).Select(Convert.ToDouble));
            DoseMinima = valores.Count > 0 ? valores.Min() : 0;
            DoseMaxima = valores.Count > 0 ? valores.Max() : 0;
            Mostrar();
        }

        static bool EhNumero(object valor) => valor is double || valor is float || valor is decimal || valor is int || valor is long;

        void Mostrar()
        {
            var cultura = CultureInfo.CurrentCulture;
            formas.Text = "Formas: " + (Shape?.Count ?? 0);
            zoom.Text = string.Format(cultura, "Zoom: {0}x", Zoom);
            centro.Text = coordenadaDoCentro == null ? "Centro: -"
                : string.Format(cultura, "Centro: {0:N4}; {1:N4}", coordenadaDoCentro.X, coordenadaDoCentro.Y);
            dose.Text = string.Format(cultura, "Dose: {0:N2} a {1:N2}", DoseMinima, DoseMaxima);
        }
    }
}
