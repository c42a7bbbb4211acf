namespace DrateVio.Virtual.Types.NFSe.Enums
{
    /// <summary>How a request on an NFS-e ended: without error, or with the error its message gives.</summary>
    public enum SituacaoProcessamento
    {
        SemErro = 1,
        Erro = 2,
    }
}
