/*
 * Code-behind for a resource dictionary whose XAML is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BasicFertil.View.Configuracao
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class EstilosDeConfiguracao : ResourceDictionary
	{
		public EstilosDeConfiguracao()
		{
			// Loads the entries declared in XAML; skipping this call leaves the dictionary empty.
			InitializeComponent();
		}
	}
}
