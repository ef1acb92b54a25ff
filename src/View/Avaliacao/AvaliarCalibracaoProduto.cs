/*
 * Xamarin.Forms page that presents an AvaliarCalibracaoProdutoViewModel through the Verion
 * PresenterBase contract.
 */
using BasicFertil.Core.ViewModel.Avaliacao;
using Verion;
using Verion.Presentation.View;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;

namespace BasicFertil.View.Avaliacao;

public partial class AvaliarCalibracaoProduto : ContentPage, PresenterBase<AvaliarCalibracaoProdutoViewModel, Void, Void>
{
    /// <summary>
    /// Explicit interface implementation that hands PresenterHandle callers the page's own Title.
    /// </summary>
    string PresenterHandle.Title => base.Title;
}
