/*
 * Code-behind for a XAML resource dictionary whose entries come from its compiled markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BasicFertil.View.Avaliacao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EstilosDeAvaliacao : ResourceDictionary
    {
        public EstilosDeAvaliacao()
        {
            // Loads the compiled XAML entries into this dictionary; without this call it stays
            // empty.
            InitializeComponent();
        }
    }
}
