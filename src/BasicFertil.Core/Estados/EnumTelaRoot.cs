/*
 * Names the three root screens. Each upper-case alias has the same value as its short name, so
 * TELA_OPERACAO equals Operacao (1). A switch cannot list both as separate cases.
 */
namespace BasicFertil.Core.Estados
{
    public enum EnumTelaRoot
    {
        Configuracao,
        Operacao,
        Navegacao,
        TELA_CONFIGURACAO = Configuracao,
        TELA_OPERACAO = Operacao,
        TELA_NAVEGACAO = Navegacao
    }
}
