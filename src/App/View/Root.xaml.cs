namespace BasicFertil.View
{
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    using Xamarin.Essentials;
    using Verion;
    using Verion.Presentation.View.UseCase;

    using BasicFertil.Core.ViewModel;

    public partial class Root: ContentPage, PresenterBase<RootViewModel, Void, Void>
    {
    }
}
