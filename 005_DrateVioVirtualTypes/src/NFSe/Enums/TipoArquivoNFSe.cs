namespace DrateVio.Virtual.Types.NFSe.Enums
{
    /// <summary>
    /// The exchange a stored file belongs to (notafiscalservico_arquivonfse.operacao): one row per
    /// operation of an invoice, with the request and the reply.
    /// </summary>
    public enum TipoArquivoNFSe
    {
        Envio = 1,
        Cancelamento = 2,
        Reimpressao = 3,
        Consulta = 4,
    }
}
