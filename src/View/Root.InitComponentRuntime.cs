/*
 * Loads the Root page's XAML at runtime, then copies each named element into the page's fields:
 * the page itself, three converters, three data templates with their selector, and four grids.
 * Loading must come first, because the names exist only after the XAML is parsed.
 */
using BasicFertil.Conversor;
using BasicFertil.Core.ViewModel;
using BasicFertil.SeletorDeTemplate;
using Verion.Presentation.View;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BasicFertil.View
{
    public partial class Root : ContentPage, PresenterBase<RootViewModel, Verion.Void, Verion.Void>
    {
        /// <summary>
        /// Explicit implementation, so the presenter interface reads the same Title that the page
        /// shows.
        /// </summary>
        string PresenterHandle.Title => base.Title;

        private void __InitComponentRuntime()
        {
            this.LoadFromXaml(typeof(Root));
            // Each string must match an x:Name in the Root XAML exactly, or the field is left
            // null.
            this.RootView = this.FindByName<ContentPage>("RootView");
            this.ConverterIMagemBarraEsquerda = this.FindByName<EstadoTelaRootImageConverter>("ConverterIMagemBarraEsquerda");
            this.ConverterCorBackGroundBarraEsquerda = this.FindByName<EstadoTelaRootColorConverter>("ConverterCorBackGroundBarraEsquerda");
            this.ConverterCorTextoBarraEsquerda = this.FindByName<EstadoTelaRootColorConverter>("ConverterCorTextoBarraEsquerda");
            this.TemplateConfiguracao = this.FindByName<DataTemplate>("TemplateConfiguracao");
            this.TemplateOperacao = this.FindByName<DataTemplate>("TemplateOperacao");
            this.TemplateNavegacao = this.FindByName<DataTemplate>("TemplateNavegacao");
            this.rootTemplateSelector = this.FindByName<RootTemplateSelector>("rootTemplateSelector");
            this.bntTelaConfiguracao = this.FindByName<Grid>("bntTelaConfiguracao");
            this.btnTelaOperacao = this.FindByName<Grid>("btnTelaOperacao");
            this.btnTelaNavegacao = this.FindByName<Grid>("btnTelaNavegacao");
            this.btnSair = this.FindByName<Grid>("btnSair");
        }
    }
}
