/*
 * Code-behind for a XAML-defined resource dictionary, filled when constructed.
 */
using Xamarin.Forms;

namespace BasicFertil.View.PopUp {
    [Xamarin.Forms.Xaml.XamlCompilation(Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class EstiloDePopUp : ResourceDictionary {
        public EstiloDePopUp() {
            // Loads the XAML-declared resources into this dictionary; without it it stays empty.
            InitializeComponent();
        }
    }
}
