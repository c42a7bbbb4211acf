namespace DrateVio.Virtual.Types.PEF.Enums
{
    /// <summary>
    /// Kind of a PEF instalment, read as a number from the tipoparcela column of
    /// fnc_pef_select_parcelas. 1 advance, 2 balance.
    /// </summary>
    public enum TipoParcela
    {
        Adiantamento = 1,
        Saldo = 2,
    }
}
