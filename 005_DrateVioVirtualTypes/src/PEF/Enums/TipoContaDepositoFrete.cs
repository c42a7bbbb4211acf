namespace DrateVio.Virtual.Types.PEF.Enums
{
    /// <summary>
    /// Kind of bank account a PEF instalment is deposited into, read as a number from the tipoconta
    /// column of fnc_pef_select_parcelas. The DAL names no member, so none is listed yet.
    /// </summary>
    public enum TipoContaDepositoFrete
    {
    }
}
