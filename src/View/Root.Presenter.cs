using BasicFertil.Core.Estados;
using BasicFertil.Core.ViewModel;
using BasicFertil.Traducao;
using Verion.Presentation.View.Components.XamarinForms;
using Verion.Presentation.View.Layout.XamarinForms;
using Verion.Presentation.View.Layout.XamarinForms.Controls.Figma.BotoesComImagem;
using Verion.Presentation.View.Layout.XamarinForms.Controls.Figma.BotoesNodo;
using Verion.Presentation.View.Layout.XamarinForms.Controls.Figma.BotoesPower;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System;
using Verion;
using Verion.Presentation.View;
using Verion.Presentation.View.UseCase;

namespace BasicFertil.View
{
    public partial class Root : ContentPage, PresenterBase<RootViewModel, Verion.Void, Verion.Void>, Presenter<Verion.Void, Verion.Void>
    {
    }
}
