/*
 * Visual states for a button. EstadoNormal is 0, so it is the default value of any EstadosDoBotao
 * property.
 */
namespace BasicFertil.Core.Estados
{
    public enum EstadosDoBotao
    {
        EstadoNormal,
        Atencao,
        Desabilitado,
        Erro,
        Pressionado
    }
}
