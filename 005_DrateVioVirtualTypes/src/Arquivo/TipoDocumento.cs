namespace DrateVio.Virtual.Types.Arquivo
{
    /// <summary>
    /// The document type codes of the print queue. 0 is a generic entry, printed from its stored
    /// report and parameters.
    /// </summary>
    public enum TipoDocumento
    {
        DocumentoGenerico = 0,
        Conhecimento = 6,
        NotaFiscalServico = 10,
        NotaFiscalSaida = 12,
        Manifesto = 23,
        Afretamento = 24,
        WmsFila = 119,
        PagamentoEletronicoFrete = 133,
        ManifestoEletronico = 142
    }
}
