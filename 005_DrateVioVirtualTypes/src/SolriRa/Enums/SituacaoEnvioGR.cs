namespace DrateVio.Virtual.Types.SolriRa.Enums
{
    /// <summary>
    /// Send status of a risk record, stored as its number in gerenciamentorisco.situacao.
    /// </summary>
    /// <remarks>
    /// The project does not state the stored codes; the number below is a placeholder to be
    /// replaced by the code the database uses.
    /// </remarks>
    public enum SituacaoEnvioGR
    {
        /// <summary>Cancelled at the risk manager.</summary>
        Cancelado = 0,
    }
}
