namespace DrateVio.Virtual.OpenAccess
{
    /// <summary>The tag written in front of a log line; every spelling the code uses is a member.</summary>
    public enum TipoMensagemLog
    {
        Erro = 1,
        Error,
        Erros,
        Critical,
        Exception,
        Atencao,
        Alerta,
        Informacao,
        Informativa,
        Info,
        INFO,
        Information,
        Normal,
        Sucesso,
        Depuracao,
        Depurando,
        DEBUG,
        Debug,
        Trace
    }
}
