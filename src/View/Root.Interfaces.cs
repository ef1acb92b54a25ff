using BasicFertil.Core.ViewModel;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BasicFertil.View
{
    public partial class Root : ContentPage,
        PresenterBase<RootViewModel, Verion.Void, Verion.Void>,
        Presenter<Verion.Void, Verion.Void>,
        LifecycleStep<Verion.Void, Verion.Void>,
        System.IDisposable,
        Verion.Presentation.View.PresenterHandle
    {
    }
}
