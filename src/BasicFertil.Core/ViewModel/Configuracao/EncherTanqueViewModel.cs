/*
 * Sets how much product is in the tank, either by typing it or by a simulated fill. The fill ramps
 * the value to CapacidadeDoTanque and stores it at once, while Confirmar stores a typed value
 * through the base page. IsTaskEncherTanqueNaoProcessando and TestePressionado mark the fill as
 * running.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using BasicFertil.Core.Estados;
using BasicFertil.Core.ViewModel.Dados;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.Configuracao
{
    public class EncherTanqueViewModel : ModeloApresentacaoDeConfiguracao
    {
        /// <summary>
        /// 20 steps of 50 ms each, so the fill takes about one second.
        /// </summary>
        const int Passos = 20;
        const int IntervaloMs = 50;

        public EncherTanqueViewModel(NavigationController navigationController, ConfiguracaoDoControlador configuracao)
            : base(navigationController, configuracao)
        {
            BtnCompletarTanque = new Command(async () => await CompletarTanqueAsync());
        }

        public double NumCapacidadePresenteNoTanque { get; set; }
        public EstadosDoBotao TestePressionado { get; set; }
        public bool IsTaskEncherTanqueNaoProcessando { get; set; } = true;
        public double BarraDeProgressoValorAtual { get; set; }

        public ICommand BtnCompletarTanque { get; }

        protected override void AoIniciar(Void input)
        {
            NumCapacidadePresenteNoTanque = configuracao.QuantidadeNoTanque;
            BarraDeProgressoValorAtual = 0;
        }

        protected override void Gravar()
        {
            configuracao.QuantidadeNoTanque = NumCapacidadePresenteNoTanque;
        }

        // Enche o tanque, passo a passo, da quantidade na entrada até a capacidade configurada; depois a guarda.
        async Task CompletarTanqueAsync()
        {
            IsTaskEncherTanqueNaoProcessando = false;
            TestePressionado = EstadosDoBotao.Pressionado;
            double inicio = NumCapacidadePresenteNoTanque;
            double alvo = configuracao.CapacidadeDoTanque;
            for (int passo = 1; passo <= Passos; passo++)
            {
                await Task.Delay(IntervaloMs);
                // A linear ramp: from 300 to 800, step 1 gives 325 and step 20 gives exactly 800.
                NumCapacidadePresenteNoTanque = inicio + (alvo - inicio) * passo / Passos;
                // Progress goes 5, 10 and so on up to 100 percent, whatever the amounts are.
                BarraDeProgressoValorAtual = 100.0 * passo / Passos;
            }

            // The amount is stored without Confirmar, so pressing Voltar after a fill still keeps
            // the full tank.
            Gravar();

            TestePressionado = EstadosDoBotao.EstadoNormal;
            IsTaskEncherTanqueNaoProcessando = true;
        }
    }
}
