/*
 * An empty, non-sealed class with no members, available as a base type.
 */
namespace CabecalhoQualificado
{
    public class ProjectionModelBase
    {
    }
}
