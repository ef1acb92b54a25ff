/*
 * An empty class with no members; SistemaCoordenada keeps one as its origin.
 */
namespace CabecalhoQualificado
{
    public class PontoGeografico
    {
    }
}
