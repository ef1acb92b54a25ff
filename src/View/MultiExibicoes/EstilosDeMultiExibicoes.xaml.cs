/*
 * Code-behind for a XAML resource dictionary, compiled ahead and loaded when constructed.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BasicFertil.View.MultiExibicoes
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EstilosDeMultiExibicoes : ResourceDictionary
    {
        /// <summary>
        /// InitializeComponent fills this dictionary with the entries declared in XAML.
        /// </summary>
        public EstilosDeMultiExibicoes() => InitializeComponent();
    }
}
