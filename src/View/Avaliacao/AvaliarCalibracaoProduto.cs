using BasicFertil.Core.ViewModel.Avaliacao;
using Solribex;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;

namespace BasicFertil.View.Avaliacao;

public partial class AvaliarCalibracaoProduto : ContentPage, PresenterBase<AvaliarCalibracaoProdutoViewModel, Void, Void>
{
    string PresenterHandle.Title => base.Title;
}
