/*
 * Code-behind for a XAML resource dictionary compiled ahead of time; the constructor loads its
 * markup-defined resources through InitializeComponent.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BasicFertil.EstilosDaAplicacao
{
    [global::Xamarin.Forms.Xaml.XamlCompilation(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class Cores : global::Xamarin.Forms.ResourceDictionary
    {
        public Cores()
        {
            InitializeComponent();
        }
    }
}
