// Stand-in for Verion (Verion.Presentation.View.Components.XamarinForms.ShapeFromResourceUI, ViewMode): the map's vehicle
// (position, heading), its view mode and perspective, shown as one more label under the map's.
using System.Globalization;
using Verion.Presentation.View.Layout.XamarinForms.Controls;
using Xamarin.Forms;

namespace Verion.Presentation.View.Components.XamarinForms
{
    public enum ViewMode
    {
        Free,
        FollowVehicle
    }

    public partial class ShapeFromResourceUI
    {
        public static readonly BindableProperty MoveVehicleProperty =
            Apoio.Propriedade<ShapeFromResourceUI, bool>(nameof(MoveVehicle), aoMudar: m => m.MostrarVeiculo());

        public static readonly BindableProperty PerspectiveProperty =
            Apoio.Propriedade<ShapeFromResourceUI, bool>(nameof(Perspective), aoMudar: m => m.MostrarVeiculo());

        public static readonly BindableProperty PositionProperty =
            Apoio.Propriedade<ShapeFromResourceUI, Point>(nameof(Position), aoMudar: m => m.MostrarVeiculo());

        public static readonly BindableProperty RotationProperty =
            Apoio.Propriedade<ShapeFromResourceUI, double>(nameof(Rotation), aoMudar: m => m.MostrarVeiculo());

        public static readonly BindableProperty ViewModeProperty =
            Apoio.Propriedade<ShapeFromResourceUI, ViewMode>(nameof(ViewMode), aoMudar: m => m.MostrarVeiculo());

        readonly Xamarin.Forms.Label veiculo = new Xamarin.Forms.Label();
        bool showVehicle;

        public bool ShowVehicle
        {
            get => showVehicle;
            set
            {
                showVehicle = value;
                MostrarVeiculo();
            }
        }

        public bool MoveVehicle
        {
            get => (bool)GetValue(MoveVehicleProperty);
            set => SetValue(MoveVehicleProperty, value);
        }

        public bool Perspective
        {
            get => (bool)GetValue(PerspectiveProperty);
            set => SetValue(PerspectiveProperty, value);
        }

        public Point Position
        {
            get => (Point)GetValue(PositionProperty);
            set => SetValue(PositionProperty, value);
        }

        public double Rotation
        {
            get => (double)GetValue(RotationProperty);
            set => SetValue(RotationProperty, value);
        }

        public ViewMode ViewMode
        {
            get => (ViewMode)GetValue(ViewModeProperty);
            set => SetValue(ViewModeProperty, value);
        }

        void MostrarVeiculo()
        {
            if (veiculo.Parent == null && Content is StackLayout rotulos)
                rotulos.Children.Add(veiculo);
            veiculo.IsVisible = ShowVehicle;
            veiculo.Text = string.Format(CultureInfo.CurrentCulture, "Veículo: {0:N6}; {1:N6} rumo {2:N0}° ({3}{4})",
                Position.Y, Position.X, Rotation, ViewMode, Perspective ? ", 3D" : "");
        }
    }
}
