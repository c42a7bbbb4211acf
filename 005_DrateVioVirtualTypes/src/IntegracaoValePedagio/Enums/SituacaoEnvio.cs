namespace DrateVio.Virtual.Types.IntegracaoValePedagio.Enums
{
    /// <summary>
    /// How an operation on a toll voucher went: Sucesso once the administrator answered without
    /// errors; SistemaIndisponivel when the worker (GPSPamcary) could not complete it (no answer, or
    /// an answer with errors); ERRO when the façade (ValePedagio) refused it.
    /// </summary>
    public enum SituacaoEnvio
    {
        Sucesso = 1,
        ERRO = 2,
        SistemaIndisponivel = 3,
    }
}
