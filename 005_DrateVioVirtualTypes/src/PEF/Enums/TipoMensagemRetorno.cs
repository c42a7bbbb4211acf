namespace DrateVio.Virtual.Types.PEF.Enums
{
    /// <summary>
    /// The kind of a message of an administrator's answer. A success is an information message:
    /// the adapters mark a successful answer with either name and test it with either.
    /// </summary>
    public enum TipoMensagemRetorno
    {
        Informacao = 1,
        Mensagem = 3,
        Erro = 4,
        ErroDeIntegracao = 5,
        Falha = 6,
        Sucesso = Informacao,
        INFORMACAO = Informacao,
        ERRO = Erro,
    }
}
