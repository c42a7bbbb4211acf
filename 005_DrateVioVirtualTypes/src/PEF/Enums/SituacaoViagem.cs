namespace DrateVio.Virtual.Types.PEF.Enums
{
    /// <summary>
    /// Internal status of an electronic freight payment (pagamentoeletronicofrete.situacaointerno).
    /// The values are stable: they are stored as numbers and read back with EnumValueOf.
    /// </summary>
    public enum SituacaoViagem
    {
        Pendente = 1,
        Emitida = 2,
        Encerrada = 3,
        Cancelada = 4,
        EmTransito = 5,
    }
}
