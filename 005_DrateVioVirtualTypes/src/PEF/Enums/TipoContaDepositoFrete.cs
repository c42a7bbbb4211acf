namespace DrateVio.Virtual.Types.PEF.Enums
{
    /// <summary>
    /// Kind of bank account a PEF instalment is deposited into, read as a number from the tipoconta
    /// column of fnc_pef_select_parcelas. 1 checking, 2 savings.
    /// </summary>
    public enum TipoContaDepositoFrete
    {
        ContaCorrente = 1,
        ContaPoupanca = 2,
    }
}
