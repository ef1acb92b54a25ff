/*
 * Code-behind for a resource dictionary whose entries are declared in XAML that is compiled at
 * build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BasicFertil.View.Informacao
{
    [XamlFilePath("View\\Informacao\\EstilosDeInformacao.xaml")]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EstilosDeInformacao : ResourceDictionary
    {
        public EstilosDeInformacao()
        {
            // Loads the XAML-declared resources into this dictionary; without this call it stays
            // empty.
            InitializeComponent();
        }
    }
}
