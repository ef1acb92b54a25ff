/*
 * Shows the serial number and software version. The version is fixed at construction, while
 * NumeroDeSerie reads the configuration each time it is read, so the page keeps no copy of its
 * own.
 */
using BasicFertil.Core.ViewModel.Dados;
using Verion.Presentation.View.UseCase;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.Informacao
{
    public class InformacaoDoSistemaViewModel : ModeloApresentacao<Void, Void>
    {
        readonly ConfiguracaoDoControlador configuracao;

        public InformacaoDoSistemaViewModel(NavigationController navigationController, ConfiguracaoDoControlador configuracao,
            string versaoDoSoftware) : base(navigationController)
        {
            this.configuracao = configuracao;
            VersaoDoSoftware = versaoDoSoftware;
        }

        public string NumeroDeSerie => configuracao.NumeroDeSerie;
        public string VersaoDoSoftware { get; }
    }
}
