namespace DrateVio.Virtual.Types.PEF.Enums
{
    /// <summary>
    /// Integration kind of an electronic freight payment (pagamentoeletronicofrete.integracao),
    /// read as a number with EnumValueOf.
    /// </summary>
    public enum TipoIntegracao
    {
        /// <summary>
        /// Freight payment; value 1, which Geral.ObterTipoIntegracao also returns when the payment
        /// row or its integracao is missing.
        /// </summary>
        PEF = 1,

        /// <summary>
        /// Integrated through Apisul's web service: value 10, the number of Operacao.WsApisul that
        /// PEF.Administradoras.Apisul compares it with (its payments are then confirmed there).
        /// </summary>
        WsApisul = 10,
    }
}
