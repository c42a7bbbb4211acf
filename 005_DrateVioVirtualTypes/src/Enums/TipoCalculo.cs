namespace DrateVio.Virtual.Types.Enums
{
    /// <summary>
    /// Calculation type of a payable instalment (contaapagar.tipocalculo), read as a number from the
    /// tipocalculo column of fnc_pef_select_parcelas: advance, settlement, fuel, allowance, and the
    /// per-kind ones. The per-kind discount and settlement are the advance and the settlement under
    /// the names the eFrete operation uses, so that its payments and the payments added later agree.
    /// </summary>
    public enum TipoCalculo
    {
        Adiantamento = 1,
        Quitacao = 2,
        Abastecimento = 3,
        Ajuda = 4,
        AdiantamentoPorCiotSaldoBalanca = 6,
        AdiantarPorEspecie = 7,
        DescontoPorEspecie = Adiantamento,
        QuitarPorEspecie = Quitacao,
    }
}
