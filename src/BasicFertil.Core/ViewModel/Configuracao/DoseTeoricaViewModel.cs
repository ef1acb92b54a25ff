using System.Windows.Input;
using BasicFertil.Core.ViewModel.Dados;
using Verion.Presentation.View.UseCase;
using Xamarin.Forms;
using Void = Verion.Void;

namespace BasicFertil.Core.ViewModel.Configuracao
{
    public class DoseTeoricaViewModel : ModeloApresentacao<Void, Void>
    {
        readonly ConfiguracaoDoControlador configuracao;

        public DoseTeoricaViewModel(NavigationController navigationController, ConfiguracaoDoControlador configuracao) : base(navigationController)
        {
            this.configuracao = configuracao;
            BtnConfirmar = new Command(() =>
            {
                configuracao.DoseTeorica = NumDoseTeorica;
                configuracao.ControleTaxaVariada = TaxaVariada;
                configuracao.MapaDeTaxaVariada = Mapa;
                configuracao.DoseMinimaDoMapa = DoseMinima;
                configuracao.DoseMaximaDoMapa = DoseMaxima;
                Concluir(Void.Value);
            });
        }

        public double NumDoseTeorica { get; set; }

        public bool TaxaVariada { get; set; }

        public bool TaxaFixa
        {
            get => !TaxaVariada;
            set => TaxaVariada = !value;
        }

        // The imported shapes; the map control gives back their dose range.
        public object Mapa { get; set; }

        public double DoseMinima { get; set; }

        public double DoseMaxima { get; set; }

        public ICommand BtnConfirmar { get; }

        protected override void AoIniciar(Void input)
        {
            NumDoseTeorica = configuracao.DoseTeorica;
            TaxaVariada = configuracao.ControleTaxaVariada;
            Mapa = configuracao.MapaDeTaxaVariada;
            DoseMinima = configuracao.DoseMinimaDoMapa;
            DoseMaxima = configuracao.DoseMaximaDoMapa;
        }
    }
}
