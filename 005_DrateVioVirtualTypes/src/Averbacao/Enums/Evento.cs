namespace DrateVio.Virtual.Types.Averbacao.Enums
{
    /// <summary>
    /// What an endorsement record asks of the insurer (averbacaoseguro.eventoseguro): to endorse the
    /// document (1; the AT&amp;M worker calls it the document's inclusion) or to cancel its
    /// endorsement (2).
    /// </summary>
    public enum Evento
    {
        Averbacao = 1,
        Inclusao = Averbacao,
        Cancelamento = 2,
    }
}
