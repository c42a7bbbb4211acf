namespace DrateVio.Virtual.Types.SolriRa.Enums
{
    /// <summary>
    /// Send status of a risk record, stored as its number in gerenciamentorisco.situacao. A record
    /// is sent while it waits for generation and cancelled once generated; each manager's answer
    /// names the status its own way, so several names stand for one code.
    /// </summary>
    public enum SituacaoEnvioGR
    {
        /// <summary>Taken out (filled in) and waiting to be sent to the risk manager.</summary>
        GRRetiradaAguardandoGeracao = 1,

        /// <summary>Generated at the risk manager: authorised (or, SMP 2.0, waiting for its approval).</summary>
        GRGerada = 2,
        Autorizado = GRGerada,
        Autorizada = GRGerada,
        PendenteAprovacao = GRGerada,

        /// <summary>Refused by the risk manager.</summary>
        Negado = 3,
        Rejeitada = Negado,

        /// <summary>The sending failed.</summary>
        Erro = 4,

        /// <summary>Cancelled at the risk manager (the DAL stamps the cancellation and its reason).</summary>
        Cancelado = 5,
        CancelamentoAceito = Cancelado,
        CancelamentoSucesso = Cancelado,
        Finalizada = Cancelado,
    }
}
