namespace DrateVio.Virtual.Types.PEF.Apisul.Enums
{
    /// <summary>
    /// The operations of Apisul's PEF web service that the adapter generates a file for and
    /// transmits; the member's name also names the folder its exchanged XML is kept in.
    /// </summary>
    public enum Servico
    {
        DeclararOperacaoApisul = 1,
        RetificarOperacaoApisul = 2,
        EncerrarOperacaoApisul = 3,
        CancelarOperacaoTransporteApisul = 4,
        ConsultarCIOTApisul = 5,
        ConsultarPagamentoApisul = 6,
    }
}
