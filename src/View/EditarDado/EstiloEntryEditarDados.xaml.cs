/*
 * Backs a XAML resource dictionary whose markup is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BasicFertil.View.EditarDado
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EstiloEntryEditarDados : ResourceDictionary
    {
        public EstiloEntryEditarDados()
        {
            // Fills this dictionary with the resources declared in its paired XAML.
            InitializeComponent();
        }
    }
}
