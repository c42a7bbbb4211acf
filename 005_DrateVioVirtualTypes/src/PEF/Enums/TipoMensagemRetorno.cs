namespace DrateVio.Virtual.Types.PEF.Enums
{
    /// <summary>The kind of a message of an administrator's answer.</summary>
    public enum TipoMensagemRetorno
    {
        Sucesso = 1,
        Informacao = 2,
        Mensagem = 3,
        Erro = 4,
        ErroDeIntegracao = 5,
        Falha = 6,
        INFORMACAO = Informacao,
        ERRO = Erro,
    }
}
