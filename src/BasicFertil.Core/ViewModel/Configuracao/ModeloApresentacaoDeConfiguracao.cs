using System.Windows.Input;
using BasicFertil.Core.ViewModel.Dados;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.Configuracao
{
    // Página de configuração: AoIniciar copia os valores guardados, Confirmar os guarda de volta e fecha, Voltar só fecha.
    public abstract class ModeloApresentacaoDeConfiguracao : ModeloApresentacao<Void, Void>
    {
        protected readonly ConfiguracaoDoControlador configuracao;

        protected ModeloApresentacaoDeConfiguracao(NavigationController navigationController, ConfiguracaoDoControlador configuracao)
            : base(navigationController)
        {
            this.configuracao = configuracao;
            BtnConfirmar = new Command(() =>
            {
                Gravar();
                Concluir(Void.Value);
            });
        }

        public ICommand BtnConfirmar { get; }

        protected abstract void Gravar();
    }
}
