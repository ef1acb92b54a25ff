using BasicFertil.Core.ViewModel.Dados;
using PropertyChanged;

namespace BasicFertil.Core.ViewModel
{
    [AddINotifyPropertyChangedInterface]
    public class ControladorDoFertilViewModel
    {
        public ControladorDoFertilViewModel(ConfiguracaoDoControlador configuracao)
        {
            Configuracao = configuracao;
        }

        public ConfiguracaoDoControlador Configuracao { get; }
    }
}
