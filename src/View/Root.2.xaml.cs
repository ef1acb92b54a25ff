using BasicFertil.Core.Service;
using BasicFertil.Core.ViewModel;
using System;
using Verion;
using Verion.Presentation.View;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BasicFertil.View
{
    [XamlFilePath("View\\Root.xaml")]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Root : ContentPage, UseCase.PresenterBase<RootViewModel, Verion.Void, Verion.Void>
    {
        private sealed partial class ComponentScope
        {
            internal object[] parentValues;
            internal Root root;

            public ComponentScope()
            {
            }
        }
    }
}
