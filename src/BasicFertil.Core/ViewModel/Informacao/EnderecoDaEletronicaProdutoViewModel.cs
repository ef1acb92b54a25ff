/*
 * Builds the product's electronics address page. On each start it creates one button per motor,
 * one per section when cutting is on, and the list of matching configuration addresses. Motor and
 * cut buttons first tell their shared pop-up which component to edit, then open it with that
 * button pressed. BtnDisparar runs the controller's simulation start/stop command.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using BasicFertil.Core.Enums;
using BasicFertil.Core.ViewModel.Dados;
using BasicFertil.Core.ViewModel.PopUp;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.Informacao
{
    public class EnderecoDaEletronicaProdutoViewModel : ModeloApresentacao<Void, Void>
    {
        readonly ConfiguracaoDoControlador configuracao;
        readonly ControladorDoFertilViewModel controladorDoFertil;

        public EnderecoDaEletronicaProdutoViewModel(NavigationController navigationController, ConfiguracaoDoControlador configuracao,
            ControladorDoFertilViewModel controladorDoFertil, MotorConfiguracaoAvancadaPopUpViewModel motorConfiguracaoAvancadaPopUp,
            CorteEnderecoPopUpViewModel corteEnderecoPopUp) : base(navigationController)
        {
            this.configuracao = configuracao;
            this.controladorDoFertil = controladorDoFertil;
            BtnConfiguracaoAvancadaMotor = new Command<BotaoDoComponente>(async motor =>
            {
                // The pop-up object is shared, so its target is set again before each opening;
                // motor 2 gets "2".
                motorConfiguracaoAvancadaPopUp.Produto = motor.Numero.ToString();
                await AbrirAsync(motorConfiguracaoAvancadaPopUp, Void.Value, NavigationAction.Popup, e => motor.EstadosDoBotao = e);
            });
            BtnEnderecoCorte = new Command<BotaoDoComponente>(async corte =>
            {
                // Uses the same "Seção N" key format as the address list built in AoIniciar.
                corteEnderecoPopUp.Componente = "Seção " + corte.Numero;
                await AbrirAsync(corteEnderecoPopUp, Void.Value, NavigationAction.Popup, e => corte.EstadosDoBotao = e);
            });
            BtnDisparar = new Command(() => controladorDoFertil.IniciarPararSimulacao.Execute(null));
        }

        // Definido ao abrir a página, para que o modelo do controlador (a área de componentes que os construtores em C#
        // da página montam) seja montado já com a página carregada, com as listas desta execução.
        public ControladorDoFertilViewModel ControladorDoFertilViewModel { get; private set; }

        public IList<EnderecoDaEletronica> ListaDeTesteEnderecoEletronica { get; private set; }
        public IList<BotaoDoComponente> Motores { get; private set; }
        public IList<BotaoDoComponente> Cortadores { get; private set; }

        // Os sensores do produto: um painel "Testar Endereço Eletrônico".
        public IList<string> Sensores { get; private set; }

        // A simulação lê a velocidade; os sensores opcionais não fazem parte da configuração.
        public bool BtnSensorVelocidade => true;
        public bool BtnSensorPesoOpcional => false;
        public bool BtnSensorDistanciaOpcional => false;
        public bool BtnSensorDensidadePontual => false;
        public bool BtnSensorSolidosExpelidos => false;

        public ICommand BtnConfiguracaoAvancadaMotor { get; }
        public ICommand BtnEnderecoCorte { get; }
        public ICommand BtnDisparar { get; }

        protected override void AoIniciar(Void input)
        {
            // Rebuilt on every start, so a change in counts shows on the next visit and button
            // states start fresh.
            Motores = Botoes(configuracao.QuantidadeDeMotores);
            // With one section TemCorte is off and Cortadores is empty; with 3 sections it holds
            // buttons 1 to 3.
            Cortadores = Botoes(configuracao.TipoControlador.HasFlag(TipoControlador.TemCorte) ? configuracao.QuantidadeDeSecoes : 0);
            Sensores = new[] { configuracao.NomeDoProduto };
            // Example: 2 motors and 3 sections give Motor 1, Motor 2, Seção 1, Seção 2 and Seção
            // 3. The names are built from each button's ToString, which is its number.
            ListaDeTesteEnderecoEletronica = Motores.Select(m => configuracao.Endereco("Motor " + m))
                .Concat(Cortadores.Select(c => configuracao.Endereco("Seção " + c))).ToList();
            ControladorDoFertilViewModel = controladorDoFertil;
        }

        /// <summary>
        /// A quantity of zero gives an empty list, and Enumerable.Range throws on a negative count.
        /// </summary>
        static IList<BotaoDoComponente> Botoes(int quantidade) =>
            Enumerable.Range(1, quantidade).Select(n => new BotaoDoComponente(n)).ToList();
    }
}
