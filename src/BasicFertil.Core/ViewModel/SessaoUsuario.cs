using System.Collections.Generic;
using System.ComponentModel;
using BasicFertil.Core.ViewModel.Dados;

namespace BasicFertil.Core.ViewModel
{
    // The user's session as Root's navigation map reads it: the work plan, whose map is the prescription map of Dose teórica.
    public class SessaoUsuario
    {
        public SessaoUsuario(ConfiguracaoDoControlador configuracao)
        {
            PlanejamentoTrabalho = new PlanejamentoTrabalho(configuracao);
        }

        public PlanejamentoTrabalho PlanejamentoTrabalho { get; }
    }

    public class PlanejamentoTrabalho
    {
        public PlanejamentoTrabalho(ConfiguracaoDoControlador configuracao)
        {
            MapasPlanejamentoTrabalho = new[] { new MapaPlanejamentoTrabalho(configuracao) };
        }

        public IReadOnlyList<MapaPlanejamentoTrabalho> MapasPlanejamentoTrabalho { get; }
    }

    public class MapaPlanejamentoTrabalho : INotifyPropertyChanged
    {
        readonly ConfiguracaoDoControlador configuracao;

        public MapaPlanejamentoTrabalho(ConfiguracaoDoControlador configuracao)
        {
            this.configuracao = configuracao;
            ((INotifyPropertyChanged)configuracao).PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == nameof(ConfiguracaoDoControlador.MapaDeTaxaVariada))
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Mapa)));
            };
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public object Mapa => configuracao.MapaDeTaxaVariada;
    }
}
