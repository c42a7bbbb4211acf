namespace DrateVio.Virtual.Types.Enums
{
    /// <summary>Whether a unit issues its electronic documents normally or in contingency
    /// (unidade_parametro.contingenciadocumentoeletronico; 2 is the same SVC as ConfiguracaoContingencia.SVC).</summary>
    public enum ContingenciaDocumentoEletronico
    {
        NORMAL = 1,
        SERVICO_VIRTUAL_CONTINGENCIA = 2,
    }
}
