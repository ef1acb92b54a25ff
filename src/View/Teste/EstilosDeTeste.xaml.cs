/*
 * Code-behind for a Xamarin.Forms resource dictionary whose XAML is compiled at build time.
 */
using Xamarin.Forms.Xaml;

namespace BasicFertil.View.Teste
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EstilosDeTeste : Xamarin.Forms.ResourceDictionary
    {
        public EstilosDeTeste()
        {
            // Loads the resources declared in the XAML; without this call the dictionary stays
            // empty.
            InitializeComponent();
        }
    }
}
