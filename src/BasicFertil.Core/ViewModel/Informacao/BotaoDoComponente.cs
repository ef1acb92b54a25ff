using BasicFertil.Core.Estados;
using PropertyChanged;

namespace BasicFertil.Core.ViewModel.Informacao
{
    // Um botão de componente de EnderecoDaEletronicaProduto (um motor ou uma seção de corte); mostra seu número.
    [AddINotifyPropertyChangedInterface]
    public class BotaoDoComponente
    {
        public BotaoDoComponente(int numero)
        {
            Numero = numero;
        }

        public int Numero { get; }
        public EstadosDoBotao EstadosDoBotao { get; set; }

        public override string ToString() => Numero.ToString();
    }
}
