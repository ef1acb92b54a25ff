/*
 * Holds every controller setting in one object with factory defaults, and its properties raise
 * change notifications through the PropertyChanged weaver. Pages read it when they start and write
 * it on Confirmar. Electronic addresses are created lazily, one per component name.
 * TipoControlador derives a set of flags from four settings on each read.
 */
using System.Collections.Generic;
using BasicFertil.Core.Enums;
using PropertyChanged;

namespace BasicFertil.Core.ViewModel.Dados
{
    // A configuração única do aplicativo: toda tela abre com estes valores e Confirmar grava neles.
    [AddINotifyPropertyChangedInterface]
    public class ConfiguracaoDoControlador
    {
        // Instalação: licenças e atividades
        public bool ControleTaxaVariada { get; set; }
        public bool SimularVelocidadeNoStart { get; set; }
        public bool SensorDeTrabalhoAtivo { get; set; }
        public bool InverterLeituraDoSensor { get; set; }
        public bool ControleDoDiscoAtivo { get; set; }

        // Produto
        public string NomeDoProduto { get; set; } = "Produto 1";
        /// <summary>
        /// More than one section sets TemCorte, and only then does the product address page show
        /// one cut button per section.
        /// </summary>
        public int QuantidadeDeSecoes { get; set; } = 1;
        /// <summary>
        /// More than one motor sets TemDoisMotores. The product address page builds one button per
        /// motor either way.
        /// </summary>
        public int QuantidadeDeMotores { get; set; } = 1;
        public double RpmNoTesteDeCalibracao { get; set; } = 30;
        public double VoltasNoTesteDeCalibracao { get; set; } = 20;
        public double ValorDaCalibracao { get; set; } = 0.5;
        /// <summary>
        /// Read by the oil-flow estimate: 286 rpm with a 100 cc motor gives 28.6 L/min.
        /// </summary>
        public double RpmMaximo { get; set; } = 286;

        // Tanque
        public double CapacidadeDoTanque { get; set; } = 800;
        public double NivelDeAlarme { get; set; } = 100;
        /// <summary>
        /// Starts equal to the capacity, a full tank. The fill page ramps it toward
        /// CapacidadeDoTanque.
        /// </summary>
        public double QuantidadeNoTanque { get; set; } = 800;

        // Dose
        public double DoseTeorica { get; set; } = 200;

        // Mapa de taxa variada (shapefile)
        public object MapaDeTaxaVariada { get; set; }

        // Faixa de erro da dose (%)
        public double ParaNaoMostrarNaTela { get; set; } = 5;
        public double ParaNaoRegistrarNaTelemetria { get; set; } = 10;

        // Inércia do corte de seção (ms)
        public double TempoAberturaDaSecao { get; set; } = 300;
        public double TempoFechamentoDaSecao { get; set; } = 300;

        // Controle do motor
        public double ConstanteProporcional { get; set; } = 1;
        public double ConstanteIntegrativoInvertido { get; set; } = 10;
        public double ConstanteDerivativo { get; set; }
        public double MaximoIncremento { get; set; } = 10;
        public double ParaNaoAtuarNoControle { get; set; } = 2;
        public double RpmMinimo { get; set; } = 5;
        public double AberturaDaValvulaNaPartida { get; set; } = 30;
        public double AberturaMaximaDaValvula { get; set; } = 100;
        public double AberturaMinimaDaValvula { get; set; } = 10;
        public double QuantidadePulsosDoSensorMotor { get; set; } = 60;

        // Disco de distribuição (s)
        public double TempoDeAtrasoParaDesligarDisco { get; set; } = 2;

        // Implemento (m)
        public double TamanhoDasSecoes { get; set; } = 12;
        public double DistanciaEntreGpsAplicacao { get; set; } = 2;

        // Operação (km/h)
        public double VelocidadeTeoricaDeTrabalho { get; set; } = 8;

        // Sistema
        public string NumeroDeSerie { get; set; } = "BF-000123";

        // Endereços da eletrônica, por componente; um componente ainda não configurado tem a ligação de fábrica
        readonly Dictionary<string, EnderecoDaEletronica> enderecos = new Dictionary<string, EnderecoDaEletronica>();

        /// <summary>
        /// Returns the same instance on every call for a given name, so edits made through one page
        /// show on any other page holding it. The first call creates the factory link; for example,
        /// "Seção 2" gets module 2 and output 2.
        /// </summary>
        public EnderecoDaEletronica Endereco(string componente)
        {
            if (!enderecos.TryGetValue(componente, out var endereco))
                enderecos[componente] = endereco = new EnderecoDaEletronica(componente);
            return endereco;
        }

        /// <summary>
        /// Each test adds its flag when true and Dose otherwise. For example, variable rate with 3
        /// sections and one motor gives TaxaVariada | TemCorte | Dose, which HasFlag(TemCorte)
        /// detects.
        /// </summary>
        public TipoControlador TipoControlador =>
            (ControleTaxaVariada ? TipoControlador.TaxaVariada : TipoControlador.Dose)
            | (ControleDoDiscoAtivo ? TipoControlador.Discado : TipoControlador.Dose)
            | (QuantidadeDeSecoes > 1 ? TipoControlador.TemCorte : TipoControlador.Dose)
            | (QuantidadeDeMotores > 1 ? TipoControlador.TemDoisMotores : TipoControlador.Dose);
    }
}
