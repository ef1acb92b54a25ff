/*
 * Edits the GPS-to-application distance with the generic value editor. ValorBindado reads and
 * writes NumDistanciaGps, so the received input, the edited value and the confirmed result all
 * pass through that one property.
 */
using BasicFertil.Core.ViewModel.EditarDados;
using Verion.Presentation.View.UseCase;

namespace BasicFertil.Core.ViewModel.Configuracao
{
    public class DistanciaEntreGpsAplicacaoViewModel<TIn, TOut> : EntryEditarDadosViewModel<TIn, TOut>
    {
        public DistanciaEntreGpsAplicacaoViewModel(NavigationController navigationController) : base(navigationController)
        {
        }

        public object NumDistanciaGps { get; set; }

        public override object ValorBindado
        {
            get => NumDistanciaGps;
            set => NumDistanciaGps = value;
        }
    }
}
