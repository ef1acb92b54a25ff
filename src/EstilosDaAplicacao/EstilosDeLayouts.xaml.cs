/*
 * Defines a resource dictionary whose XAML is compiled at build time and loaded on construction.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BasicFertil.EstilosDaAplicacao {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EstilosDeLayouts : ResourceDictionary {
        public EstilosDeLayouts() {
            // Loads the resources declared in the paired XAML into this dictionary.
            InitializeComponent();
        }
    }
}
