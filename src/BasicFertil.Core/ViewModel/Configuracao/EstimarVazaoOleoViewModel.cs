/*
 * Estimates hydraulic oil flow from the test's maximum rpm and a chosen motor displacement.
 * VazaoDeOleo is recomputed from these two values on every read. Three buttons each open a notice
 * pop-up for one field. Nothing is written back to the configuration.
 */
using System.Collections.Generic;
using System.Windows.Input;
using BasicFertil.Core.Estados;
using BasicFertil.Core.ViewModel.Dados;
using BasicFertil.Core.ViewModel.PopUp;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.Configuracao
{
    // Vazão de óleo (L/min) = rpm máximo do teste × cilindrada do motor hidráulico (cc) / 1000.
    public class EstimarVazaoOleoViewModel : ModeloApresentacao<Void, Void>
    {
        readonly ConfiguracaoDoControlador configuracao;

        public EstimarVazaoOleoViewModel(NavigationController navigationController, ConfiguracaoDoControlador configuracao,
            AvisoVazaoDeOleoValorRpmPopUpViewModel avisoVazaoDeOleoValorRpmPopUp,
            AvisoVazaoDeOleoCilindradaPopUpViewModel avisoVazaoDeOleoCilindradaPopUp,
            AvisoVazaoDeOleoVazaoPopUpViewModel avisoVazaoDeOleoVazaoPopUp) : base(navigationController)
        {
            this.configuracao = configuracao;
            // Each button has its own state property, so only the pressed one shows as pressed
            // while its pop-up is open.
            BtnImagemInformacaoValorRpm = new Command(async () => await AbrirAsync(avisoVazaoDeOleoValorRpmPopUp, Void.Value,
                NavigationAction.Popup, e => InforValorRpmPressionado = e));
            BtnImagemInformacaoCilindrada = new Command(async () => await AbrirAsync(avisoVazaoDeOleoCilindradaPopUp, Void.Value,
                NavigationAction.Popup, e => InforCilindradaPressionado = e));
            BtnImagemInformacaoVazao = new Command(async () => await AbrirAsync(avisoVazaoDeOleoVazaoPopUp, Void.Value,
                NavigationAction.Popup, e => InforVazaoPressionado = e));
        }

        public double ValorRpmMaximo { get; set; }
        /// <summary>
        /// The displacements offered, in cc.
        /// </summary>
        public IList<int> ListaDeMotorHidraulico { get; } = new[] { 50, 80, 100, 125, 160, 200, 250, 315, 400 };
        /// <summary>
        /// The default of 100 is one of the listed sizes.
        /// </summary>
        public int MotorHidraulicoSelecionado { get; set; } = 100;
        /// <summary>
        /// With the stored 286 rpm and 100 cc: 286 × 100 / 1000 = 28.6 L/min. The double operand
        /// makes the whole expression floating point, so nothing is truncated.
        /// </summary>
        public double VazaoDeOleo => ValorRpmMaximo * MotorHidraulicoSelecionado / 1000;
        public EstadosDoBotao InforValorRpmPressionado { get; set; }
        public EstadosDoBotao InforCilindradaPressionado { get; set; }
        public EstadosDoBotao InforVazaoPressionado { get; set; }
        public ICommand BtnImagemInformacaoValorRpm { get; }
        public ICommand BtnImagemInformacaoCilindrada { get; }
        public ICommand BtnImagemInformacaoVazao { get; }

        /// <summary>
        /// Reloaded on every start, so an rpm edited on an earlier visit is discarded.
        /// </summary>
        protected override void AoIniciar(Void input) => ValorRpmMaximo = configuracao.RpmMaximo;
    }
}
