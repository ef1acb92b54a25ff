using BasicFertil.Core.ViewModel;
using BasicFertil.Core.ViewModel.Dados;
using BasicFertil.View;
using Host;

namespace BasicFertil.Tests
{
    // What the tests read of the app: Root's view model (the bottom of the navigation stack) and the one configuration.
    static class Telas
    {
        /// <summary>
        /// Index 0 is Root, which stays at the bottom while pages are pushed over it.
        /// </summary>
        public static RootViewModel ModeloDoRoot(Dispositivo d) =>
            ((Root)d.Aplicativo.MainPage.Navigation.NavigationStack[0]).ModeloApresentacao;

        public static ConfiguracaoDoControlador Configuracao(Dispositivo d) => ModeloDoRoot(d).ControladorDoFertilViewModel.Configuracao;

        // Runs the commands in order; returns the last screen.
        public static string Executar(Dispositivo d, params string[] comandos)
        {
            // With no commands, null is returned.
            string tela = null;
            foreach (var comando in comandos)
                tela = d.Executar(comando);
            return tela;
        }
    }
}
