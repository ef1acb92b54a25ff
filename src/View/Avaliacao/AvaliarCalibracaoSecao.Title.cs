/*
 * Lets the presenter contract read this page's title from the Xamarin.Forms page's own Title
 * property.
 */
using BasicFertil.Core.ViewModel.Avaliacao;
using Verion;
using Verion.Presentation.View;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BasicFertil.View.Avaliacao {
    public partial class AvaliarCalibracaoSecao : ContentPage, PresenterBase<AvaliarCalibracaoSecaoViewModel, Void, Void> {
        /// <summary>
        /// The explicit implementation keeps this member off the page's public surface and forwards
        /// to ContentPage.Title.
        /// </summary>
        string PresenterHandle.Title => this.Title;
    }
}
