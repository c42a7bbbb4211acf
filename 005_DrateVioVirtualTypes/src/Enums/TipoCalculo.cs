namespace DrateVio.Virtual.Types.Enums
{
    /// <summary>
    /// Calculation type of a payable instalment (contaapagar.tipocalculo), read as a number from the
    /// tipocalculo column of fnc_pef_select_parcelas: advance, settlement, fuel, allowance, and the per-kind advance, settlement and discount.
    /// </summary>
    public enum TipoCalculo
    {
        Adiantamento = 1,
        Quitacao = 2,
        Abastecimento = 3,
        Ajuda = 4,
        AdiantamentoPorCiotSaldoBalanca = 6,
        AdiantarPorEspecie = 7,
        DescontoPorEspecie = 8,
        QuitarPorEspecie = 9,
    }
}
