namespace DrateVio.Virtual.Types.PEF.Enums
{
    /// <summary>
    /// Electronic freight payment (PEF) administrators. The number of a member is the
    /// administrator's code: the DAL casts it to int as the administradorapef key of
    /// administradorapef_configuracao and administradorapef_situacao, and shows its description
    /// in error messages. The DAL names no member, so none is listed yet.
    /// </summary>
    public enum Adiministradora
    {
    }
}
