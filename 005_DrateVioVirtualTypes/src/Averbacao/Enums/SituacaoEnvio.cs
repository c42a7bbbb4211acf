namespace DrateVio.Virtual.Types.Averbacao.Enums
{
    /// <summary>
    /// Where an endorsement record stands (averbacaoseguro.situacaoenvio). A record waits as handed
    /// to the administrator (0) until an answer is recorded: the insurer endorsed or cancelled it
    /// (1; the AT&amp;M worker says accepted), the sending failed (2) or the insurer refused the
    /// document (3). The batch sends the records that still wait.
    /// </summary>
    public enum SituacaoEnvio
    {
        EnviadoAdministrador = 0,
        Sucesso = 1,
        Aceita = Sucesso,
        Erro = 2,
        Rejeitada = 3,
    }
}
