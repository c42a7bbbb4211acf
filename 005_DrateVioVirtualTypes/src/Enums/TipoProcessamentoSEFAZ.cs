namespace DrateVio.Virtual.Types.Enums
{
    /// <summary>How SEFAZ answers a sending: with the processing result, with a lot receipt, at once
    /// (synchronous) or as a protocol query.</summary>
    public enum TipoProcessamentoSEFAZ
    {
        Processado = 1,
        Lote = 2,
        Sincrono = 3,
        ConsultaProtocolo = 4,
    }
}
