/*
 * Edits the theoretical dose and chooses a fixed or variable rate with an imported map. AoIniciar
 * copies the three stored values in, and Confirmar writes all three back and closes the page.
 * FaixaDeDose sums up the map's dose range for display.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using NetTopologySuite.Features;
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
                Concluir(Void.Value);
            });
        }

        public double NumDoseTeorica { get; set; }

        public bool TaxaVariada { get; set; }

        /// <summary>
        /// TaxaFixa is TaxaVariada inverted, so two option controls can both work on the one stored
        /// flag.
        /// </summary>
        public bool TaxaFixa
        {
            get => !TaxaVariada;
            set => TaxaVariada = !value;
        }

        // As formas importadas do shapefile.
        public object Mapa { get; set; }

        public string FaixaDeDose => FaixaDeDoseDo(Mapa as IEnumerable<IFeature>);

        public ICommand BtnConfirmar { get; }

        protected override void AoIniciar(Void input)
        {
            NumDoseTeorica = configuracao.DoseTeorica;
            TaxaVariada = configuracao.ControleTaxaVariada;
            Mapa = configuracao.MapaDeTaxaVariada;
        }

        // A dose é o campo numérico DOSE ou TAXA; sem ele, o primeiro campo numérico.
        static string FaixaDeDoseDo(IEnumerable<IFeature> formas)
        {
            // A null map, or a Mapa that is not a sequence of features, gives an empty list and so
            // the "-" result.
            var atributos = formas?.Select(f => f.Attributes).ToList() ?? new List<IAttributesTable>();
            var numericos = atributos.SelectMany(a => a.GetNames().Where(n => EhNumero(a[n]))).Distinct().ToList();
            // Example: fields ID (int) and Dose (double) give numericos [ID, Dose]. Dose matches
            // case-insensitively, so it is chosen over ID even though ID comes first.
            var campo = numericos.FirstOrDefault(n => new[] { "DOSE", "TAXA" }.Contains(n.ToUpperInvariant())) ?? numericos.FirstOrDefault();
            if (campo == null)
                return "-";
            // GetOptionalValue lets features that lack the field, or hold a non-number in it, be
            // skipped. At least the feature that made the field numeric remains, so Min and Max
            // always have a value.
            var doses = atributos.Where(a => EhNumero(a.GetOptionalValue(campo))).Select(a => Convert.ToDouble(a[campo])).ToList();
            // Doses 150 and 220.5 give "150.00 – 220.50", with the current culture's separators.
            return string.Format("{0:N2} – {1:N2}", doses.Min(), doses.Max());
        }

        static bool EhNumero(object valor) => valor is double || valor is float || valor is decimal || valor is int || valor is long;
    }
}
