namespace DrateVio.Virtual.Types.PEF.Enums
{
    /// <summary>
    /// Kind of a PEF instalment, read as a number from the tipoparcela column of
    /// fnc_pef_select_parcelas. The DAL names no member, so none is listed yet.
    /// </summary>
    public enum TipoParcela
    {
    }
}
