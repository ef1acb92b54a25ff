/*
 * A Xamarin.Forms page with compiled XAML that implements PresenterBase for
 * EnderecoDaEletronicaProdutoViewModel, with Verion.Void as both remaining type arguments.
 */
using Verion.Presentation.View.UseCase;
using BasicFertil.Core.ViewModel.Informacao;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BasicFertil.View.Informacao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EnderecoDaEletronicaProduto : ContentPage, PresenterBase<EnderecoDaEletronicaProdutoViewModel, Verion.Void, Verion.Void>
	{
        public EnderecoDaEletronicaProduto ()
		{
			// Builds the controls declared in the page's XAML, so named elements exist only after
			// this call.
			InitializeComponent ();
        }

    }
}
