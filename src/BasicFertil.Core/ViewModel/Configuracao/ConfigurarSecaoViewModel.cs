/*
 * Edits section width and the GPS-to-application distance. Each value is changed in a separate
 * editor screen that is pushed with the current number and returns a value, which Numero turns
 * back into a double. AoIniciar and Gravar copy both values between these properties and the
 * shared configuration.
 */
using System;
using System.Globalization;
using System.Windows.Input;
using BasicFertil.Core.ViewModel.Dados;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.Configuracao
{
    public class ConfigurarSecaoViewModel : ModeloApresentacaoDeConfiguracao
    {
        public ConfigurarSecaoViewModel(NavigationController navigationController, ConfiguracaoDoControlador configuracao,
            TamanhoDasSecoesViewModel<object, object> tamanhoDasSecoes,
            DistanciaEntreGpsAplicacaoViewModel<object, object> distanciaEntreGpsAplicacao)
            : base(navigationController, configuracao)
        {
            // The current value is both the editor's input and Numero's fallback. With
            // NumTamanhoSecoes at 3, a returned "abc" keeps 3, and "4,5" under a comma-decimal
            // culture sets 4.5.
            BtnTamanhoDasSecoes = new Command(async () =>
                NumTamanhoSecoes = Numero(await AbrirAsync(tamanhoDasSecoes, NumTamanhoSecoes, NavigationAction.Push), NumTamanhoSecoes));
            BtnDistanciaEntreGpsAplicacao = new Command(async () =>
                NumDistanciaGps = Numero(await AbrirAsync(distanciaEntreGpsAplicacao, NumDistanciaGps, NavigationAction.Push), NumDistanciaGps));
        }

        public double NumTamanhoSecoes { get; set; }
        public double NumDistanciaGps { get; set; }

        public ICommand BtnTamanhoDasSecoes { get; }
        public ICommand BtnDistanciaEntreGpsAplicacao { get; }

        /// <summary>
        /// Runs separately from the editor buttons, so a value returned by an editor reaches the
        /// configuration only through Gravar.
        /// </summary>
        protected override void AoIniciar(Void input)
        {
            NumTamanhoSecoes = configuracao.TamanhoDasSecoes;
            NumDistanciaGps = configuracao.DistanciaEntreGpsAplicacao;
        }

        protected override void Gravar()
        {
            configuracao.TamanhoDasSecoes = NumTamanhoSecoes;
            configuracao.DistanciaEntreGpsAplicacao = NumDistanciaGps;
        }

        // Os editores devolvem o texto digitado (ou o número recebido): um texto que não é número mantém o valor.
        static double Numero(object valor, double atual) => valor is string texto
            ? double.TryParse(texto, NumberStyles.Float, CultureInfo.CurrentCulture, out double numero) ? numero : atual
            : Convert.ToDouble(valor, CultureInfo.CurrentCulture);
    }
}
