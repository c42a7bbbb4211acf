namespace DrateVio.Virtual.Types.PEF.Enums
{
    /// <summary>
    /// How a PEF instalment is paid, read as a number from the formapagamento column of
    /// fnc_pef_select_parcelas. The numbers are not stated by the code that uses them.
    /// </summary>
    public enum FormaPagamento
    {
        /// <summary>Deposit into a bank account; the bank, branch and account columns are read.</summary>
        ContaCorrente = 1,

        /// <summary>Loyalty (payment) card; the card number column is read.</summary>
        CartaoFidelidade = 2,
    }
}
