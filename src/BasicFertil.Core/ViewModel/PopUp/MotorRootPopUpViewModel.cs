/*
 * The motor node's popup on the Root page, grouping the motor's tests, the calibration evaluation
 * and the advanced settings. The calibration, maximum RPM and weight tests each pair a warning
 * popup with a test page and go through AbrirTesteAsync, so the page opens only when the warning
 * answers true. The evaluation page opens directly. The private overloads take the state setter
 * for this popup's own buttons, while the public parameterless ones pass null so RootViewModel can
 * start the same flows itself. RootViewModel sets Produto from the node parameter, and this popup
 * forwards it to the advanced popup.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using BasicFertil.Core.Estados;
using BasicFertil.Core.ViewModel.Avaliacao;
using BasicFertil.Core.ViewModel.Teste;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;

namespace BasicFertil.Core.ViewModel.PopUp
{
    public class MotorRootPopUpViewModel : ModeloApresentacaoPopUp
    {
        /// <summary>
        /// The warning and test pairs are kept in fields because the public entry points need them
        /// after construction; the advanced popup is used only inside its command closure, so it
        /// needs no field.
        /// </summary>
        readonly AvisoTesteCalibracaoPopUpViewModel avisoTesteCalibracaoPopUp;
        readonly AvisoTesteRpmPopUpViewModel avisoTesteRpmPopUp;
        readonly AvisoTesteDePesoPopUpViewModel avisoTesteDePesoPopUp;
        readonly TesteDeCalibracaoViewModel testeDeCalibracao;
        readonly TesteDeRpmMaximoViewModel testeDeRpmMaximo;
        readonly TesteDePesoSecaoViewModel testeDePesoSecao;
        readonly AvaliarCalibracaoProdutoViewModel avaliarCalibracaoProduto;

        public MotorRootPopUpViewModel(NavigationController navigationController,
            AvisoTesteCalibracaoPopUpViewModel avisoTesteCalibracaoPopUp,
            AvisoTesteRpmPopUpViewModel avisoTesteRpmPopUp,
            AvisoTesteDePesoPopUpViewModel avisoTesteDePesoPopUp,
            TesteDeCalibracaoViewModel testeDeCalibracao,
            TesteDeRpmMaximoViewModel testeDeRpmMaximo,
            TesteDePesoSecaoViewModel testeDePesoSecao,
            AvaliarCalibracaoProdutoViewModel avaliarCalibracaoProduto,
            MotorConfiguracaoAvancadaPopUpViewModel motorConfiguracaoAvancadaPopUp) : base(navigationController)
        {
            this.avisoTesteCalibracaoPopUp = avisoTesteCalibracaoPopUp;
            this.avisoTesteRpmPopUp = avisoTesteRpmPopUp;
            this.avisoTesteDePesoPopUp = avisoTesteDePesoPopUp;
            this.testeDeCalibracao = testeDeCalibracao;
            this.testeDeRpmMaximo = testeDeRpmMaximo;
            this.testeDePesoSecao = testeDePesoSecao;
            this.avaliarCalibracaoProduto = avaliarCalibracaoProduto;

            // Each command hands the navigation a setter for this popup's matching state property,
            // while the same flows started from RootViewModel pass null instead.
            BtnTesteCalibracao = new Command(async () => await TesteDeCalibracaoAsync(e => ConfiguracaoEstadoBtnTesteCalibracao = e));
            BtnTesteRpmMaximo = new Command(async () => await TesteDeRpmMaximoAsync(e => ConfiguracaoEstadoBtnTesteRpmMaximo = e));
            BtnAvaliarCalibracao = new Command(async () => await AvaliarCalibracaoAsync(e => ConfiguracaoEstadoBtnAvaliarCalibracao = e));
            BtnTesteDePesoSecao = new Command(async () => await TesteDePesoAsync(e => ConfiguracaoEstadoBtnTesteDePeso = e));
            BtnConfiguracaoAvancada = new Command(async () =>
            {
                // Copied at press time, so the advanced popup's address page uses the product this
                // popup was last opened for.
                motorConfiguracaoAvancadaPopUp.Produto = Produto;
                await AbrirPopUpAsync(motorConfiguracaoAvancadaPopUp, e => ConfiguracaoEstadoBtnConfiguracaoAvancada = e);
            });
        }

        public string Produto { get; set; } = "1";

        public EstadosDoBotao ConfiguracaoEstadoBtnTesteCalibracao { get; set; }
        public EstadosDoBotao ConfiguracaoEstadoBtnTesteRpmMaximo { get; set; }
        public EstadosDoBotao ConfiguracaoEstadoBtnAvaliarCalibracao { get; set; }
        public EstadosDoBotao ConfiguracaoEstadoBtnTesteDePeso { get; set; }
        public EstadosDoBotao ConfiguracaoEstadoBtnConfiguracaoAvancada { get; set; }

        public ICommand BtnTesteCalibracao { get; }
        public ICommand BtnTesteRpmMaximo { get; }
        public ICommand BtnAvaliarCalibracao { get; }
        public ICommand BtnTesteDePesoSecao { get; }
        public ICommand BtnConfiguracaoAvancada { get; }

        /// <summary>
        /// These entry points carry no button state, so the caller keeps its own, as
        /// RootViewModel.Pressionando does.
        /// </summary>
        public Task TesteDeCalibracaoAsync() => TesteDeCalibracaoAsync(null);

        public Task TesteDeRpmMaximoAsync() => TesteDeRpmMaximoAsync(null);

        public Task AvaliarCalibracaoAsync() => AvaliarCalibracaoAsync(null);

        public Task TesteDePesoAsync() => TesteDePesoAsync(null);

        /// <summary>
        /// If the warning returns false or null, the comparison with true fails: no page is pushed
        /// and the popup chain stays open.
        /// </summary>
        Task TesteDeCalibracaoAsync(Action<EstadosDoBotao> estadoDoBotao)
            => AbrirTesteAsync(avisoTesteCalibracaoPopUp, testeDeCalibracao, estadoDoBotao);

        Task TesteDeRpmMaximoAsync(Action<EstadosDoBotao> estadoDoBotao)
            => AbrirTesteAsync(avisoTesteRpmPopUp, testeDeRpmMaximo, estadoDoBotao);

        /// <summary>
        /// There is no warning step here; the popup chain is concluded and the evaluation page is
        /// pushed immediately.
        /// </summary>
        Task AvaliarCalibracaoAsync(Action<EstadosDoBotao> estadoDoBotao)
            => AbrirPaginaAsync(avaliarCalibracaoProduto, estadoDoBotao);

        Task TesteDePesoAsync(Action<EstadosDoBotao> estadoDoBotao)
            => AbrirTesteAsync(avisoTesteDePesoPopUp, testeDePesoSecao, estadoDoBotao);
    }
}
