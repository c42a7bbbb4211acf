namespace DrateVio.Virtual.Types.PEF.Enums
{
    /// <summary>
    /// The situation of a PEF in the system (pagamentoeletronicofrete.situacaointerno: 1 waiting to be
    /// sent, 3 closed) and of its instalments (contaapagar.situacaopefinterno: 3 paid).
    /// </summary>
    public enum SituacaoPEF
    {
        DocumentoGerado = 1,
        Finalizado = 3,
        Liquidado = 3,
    }
}
