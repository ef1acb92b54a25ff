using BasicFertil.Core.Coordenadores.AplicaDose;
using BasicFertil.Core.Coordenadores.ConfiguracaoSistema;
using BasicFertil.Core.Estados;
using BasicFertil.Core.ViewModel;
using BasicFertil.Modelo;
using BasicFertil.Servicos;
using BasicFertil.Traducao;
using Verion.Mathematics.Model.Vavel;
using Verion.Presentation.View.Components.XamarinForms;
using Verion.Presentation.View.Components.XamarinForms.Layout;
using Verion.Presentation.View.Components.XamarinForms.Modal;
using Verion.Presentation.View.Components.XamarinForms.Screen;
using Verion.Presentation.View.Layout.XamarinForms;
using Verion.Presentation.View.Layout.XamarinForms.Controls.Figma.BotoesComImagem;
using Verion.Presentation.View.Layout.XamarinForms.Controls.Figma.BotoesNodo;
using Verion.Presentation.View.Layout.XamarinForms.Controls.Figma.BotoesPower;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System;
using Verion.Presentation.View.UseCase;

namespace BasicFertil.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Root : ContentPage, PresenterBase<RootViewModel, Verion.Void, Verion.Void>, Presenter<Verion.Void, Verion.Void>
    {
        public Root()
        {
            InitializeComponent();
        }

        private void TapRootSistema(object sender, EventArgs e)
        {
            try
            {                
                RootView.ModeloApresentacao.BtnPopUpConfiguracaoSistema.Committer((int)EnumCoordenadorConfiguracaoSistema.AbrirConfiguracaoSistema);
            }
            catch (Exception ex)
            {
                this.InformarErro(ex);
            }
        }

        private void TapRootGps(object sender, EventArgs e)
        {
            try
            {                
                RootView.ModeloApresentacao.BtnPopUpGps.Committer((int)EnumCoordenadorConfiguracaoGps.AbrirConfiguracaoGps);                
            }
            catch (Exception ex)
            {
                this.InformarErro(ex);
            }
        }

    }
}
