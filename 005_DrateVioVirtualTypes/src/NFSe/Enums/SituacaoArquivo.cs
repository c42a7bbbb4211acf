namespace DrateVio.Virtual.Types.NFSe.Enums
{
    /// <summary>
    /// The situation of an invoice's NFS-e, numbered as notafiscalservico.situacaonfse stores it:
    /// sent and waiting for the city hall (1), rejected (2: the column goes back to 5, so the
    /// invoice can be corrected and sent again), authorised (3), cancelled (4), not sent yet (5).
    /// </summary>
    public enum SituacaoArquivo
    {
        Gerado = 1,
        Rejeitado = 2,
        Autorizado = 3,
        Cancelado = 4,
        Pendente = 5,
    }
}
