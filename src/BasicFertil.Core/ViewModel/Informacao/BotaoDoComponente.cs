using BasicFertil.Core.Estados;
using PropertyChanged;

namespace BasicFertil.Core.ViewModel.Informacao
{
    // A component button of EnderecoDaEletronicaProduto (a motor or a cut section); it shows its number.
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
