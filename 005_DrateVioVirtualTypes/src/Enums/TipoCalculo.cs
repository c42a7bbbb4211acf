namespace DrateVio.Virtual.Types.Enums
{
    /// <summary>
    /// Calculation type of a payable instalment (contaapagar.tipocalculo), read as a number from the
    /// tipocalculo column of fnc_pef_select_parcelas. The DAL names no member, so none is listed yet.
    /// </summary>
    public enum TipoCalculo
    {
    }
}
