/*
 * Base for address editors. AoIniciar reads the current module and output of the component named
 * in Componente. Gravar, run by Confirmar, writes the picks into that same EnderecoDaEletronica
 * object, which any list holding it then shows.
 */
using System.Collections.Generic;
using System.Linq;
using BasicFertil.Core.ViewModel.Dados;
using Verion.Presentation.View.UseCase;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.Configuracao
{
    // Um editor de endereço: módulo e saída do componente cuja chave quem o abre põe em Componente.
    public abstract class ModeloConfiguracaoDeEndereco : ModeloApresentacaoDeConfiguracao
    {
        protected ModeloConfiguracaoDeEndereco(NavigationController navigationController, ConfiguracaoDoControlador configuracao)
            : base(navigationController, configuracao)
        {
        }

        public string Componente { get; set; }
        /// <summary>
        /// The choices offered are modules 1 to 8 and outputs 1 to 12.
        /// </summary>
        public IList<int> ListaDeEnderecosModulo { get; } = Enumerable.Range(1, 8).ToList();
        public IList<int> ListaDeEnderecosSaida { get; } = Enumerable.Range(1, 12).ToList();
        public int EnderecoModuloSelecionado { get; set; }
        public int EnderecoSaidaSelecionado { get; set; }

        protected override void AoIniciar(Void input)
        {
            // Componente must be set before the page starts. If the component has no address yet,
            // Endereco first creates its factory address.
            var endereco = configuracao.Endereco(Componente);
            EnderecoModuloSelecionado = endereco.EnderecoModulo;
            EnderecoSaidaSelecionado = endereco.EnderecoSaida;
        }

        protected override void Gravar()
        {
            var endereco = configuracao.Endereco(Componente);
            endereco.EnderecoModulo = EnderecoModuloSelecionado;
            endereco.EnderecoSaida = EnderecoSaidaSelecionado;
        }
    }
}
