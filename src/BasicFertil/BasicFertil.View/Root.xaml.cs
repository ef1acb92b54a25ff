using BasicFertil.Core.ViewModel;
using Verion;
using Verion.Presentation;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BasicFertil.View
{
    /// <summary>
    /// The root page.
    /// </summary>
    public partial class Root : ContentPage, PresenterBase<RootViewModel, Void, Void>
    {
    }
}
