namespace DrateVio.Virtual.Types.PEF.DbTrans.Enums
{
    /// <summary>
    /// What a Rodocred request does with its trip, registration or trip operation (its Operacao
    /// element): the names are Rodocred's TipoOperacaoType values, written as they stand.
    /// </summary>
    public enum Operacao
    {
        Inclusao = 1,
        Alteracao = 2,
        Exclusao = 3,
        Consulta = 4,
    }
}
