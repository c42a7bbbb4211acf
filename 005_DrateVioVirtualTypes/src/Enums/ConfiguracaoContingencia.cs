namespace DrateVio.Virtual.Types.Enums
{
    /// <summary>A unit's contingency setting for electronic documents (unidade_parametro.contingenciadocumentoeletronico).</summary>
    public enum ConfiguracaoContingencia
    {
        Normal = 1,
        SVC = 2,
    }
}
