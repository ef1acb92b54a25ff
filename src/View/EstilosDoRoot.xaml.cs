/*
 * Resource dictionary whose entries come from its paired XAML, compiled at build time.
 */
namespace BasicFertil.View
{
    [global::Xamarin.Forms.Xaml.XamlCompilation(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]public partial class EstilosDoRoot : global::Xamarin.Forms.ResourceDictionary
    {
        public EstilosDoRoot()
        {
            // Loads the XAML-defined entries into this dictionary; skipping it leaves the
            // dictionary empty.
            InitializeComponent();
        }
    }
}
