using BasicFertil.Core.ViewModel;
using Verion;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;

namespace BasicFertil.View
{
    public partial class Root : ContentPage, PresenterBase<RootViewModel, Void, Void>
    {
    }
}
