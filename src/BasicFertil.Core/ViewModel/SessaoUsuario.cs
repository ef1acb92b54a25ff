/*
 * Exposes the controller configuration's variable-rate map through a chain of objects built on one
 * shared configuration: the session creates one work plan, and the plan holds exactly one map
 * entry. The map entry listens to the configuration's change notifications and re-raises a change
 * of its own Mapa property whenever MapaDeTaxaVariada changes, so anything bound to Mapa refreshes
 * without the entry keeping a copy.
 */
using System.Collections.Generic;
using System.ComponentModel;
using BasicFertil.Core.ViewModel.Dados;

namespace BasicFertil.Core.ViewModel
{
    // A sessão do usuário como o mapa de navegação do Root a lê: o plano de trabalho, cujo mapa é o de prescrição da Dose teórica.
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
                // Only this property name is forwarded. The lambda stays subscribed for as long as
                // the configuration lives, which also keeps this entry reachable.
                if (e.PropertyName == nameof(ConfiguracaoDoControlador.MapaDeTaxaVariada))
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Mapa)));
            };
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public object Mapa => configuracao.MapaDeTaxaVariada;
    }
}
