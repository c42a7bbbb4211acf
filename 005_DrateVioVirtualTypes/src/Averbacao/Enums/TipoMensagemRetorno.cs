namespace DrateVio.Virtual.Types.Averbacao.Enums
{
    /// <summary>
    /// The kind of a message of an insurer's answer: a code the answer lists (Retorno) or a rule the
    /// document broke (Regra).
    /// </summary>
    public enum TipoMensagemRetorno
    {
        Retorno = 1,
        Regra = 2,
    }
}
