/*
 * Holds the PontoGeografico passed to its constructor, readable anywhere but only settable inside
 * the class.
 */
namespace CabecalhoQualificado
{
    public class SistemaCoordenada
    {
        public SistemaCoordenada(PontoGeografico origem) {
            Origem = origem;
        }
        public PontoGeografico Origem { get; private set; }
    }
}
