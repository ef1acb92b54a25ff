using BasicFertil.Core.ViewModel;
using Verion;
using Verion.Presentation.View;
using Verion.Presentation.View.Layout.XamarinForms;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BasicFertil.View {
	public partial class Root : ContentPage, PresenterBase<RootViewModel, Void, Void>, Presenter<Void, Void> {
	}
}
