namespace DrateVio.Virtual.Types.PEF.Enums
{
    /// <summary>
    /// Internal status of an electronic freight payment (pagamentoeletronicofrete.situacaointerno).
    /// The values are stable: they are stored as numbers and read back with EnumValueOf.
    /// </summary>
    public enum SituacaoViagem
    {
        /// <summary>
        /// Cancelled; written by PagamentoEletronicoFrete.Cancelar as its number. 4 follows the
        /// administrator status '4' that the DAL treats as cancelled; no code states this number.
        /// </summary>
        Cancelada = 4,
    }
}
