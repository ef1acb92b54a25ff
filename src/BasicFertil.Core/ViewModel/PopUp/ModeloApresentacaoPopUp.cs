using System;
using System.Threading.Tasks;
using BasicFertil.Core.Estados;
using Verion.Presentation.View.UseCase;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.PopUp
{
    // Um popup de uma cadeia aberta do Root: um popup abre sobre ele, uma página antes fecha a cadeia toda.
    public abstract class ModeloApresentacaoPopUp : ModeloApresentacao<Void, Void>
    {
        ModeloApresentacaoPopUp origem;

        protected ModeloApresentacaoPopUp(NavigationController navigationController) : base(navigationController)
        {
        }

        protected async Task AbrirPopUpAsync(ModeloApresentacaoPopUp popUp, Action<EstadosDoBotao> estadoDoBotao)
        {
            popUp.origem = this;
            try
            {
                await AbrirAsync(popUp, Void.Value, NavigationAction.Popup, estadoDoBotao);
            }
            finally
            {
                popUp.origem = null;
            }
        }

        protected Task AbrirPaginaAsync(PresentationModelBase<Void, Void> pagina, Action<EstadosDoBotao> estadoDoBotao)
        {
            for (var popUp = this; popUp != null; popUp = popUp.origem)
                popUp.Concluir(Void.Value);
            return AbrirAsync(pagina, Void.Value, NavigationAction.Push, estadoDoBotao);
        }

        // Primeiro o popup de aviso; a página de teste só se ele responder true.
        protected async Task AbrirTesteAsync(PresentationModelBase<Void, bool?> aviso, PresentationModelBase<Void, Void> teste,
            Action<EstadosDoBotao> estadoDoBotao)
        {
            if (await AbrirAsync(aviso, Void.Value, NavigationAction.Popup, estadoDoBotao) == true)
                await AbrirPaginaAsync(teste, estadoDoBotao);
        }
    }
}
