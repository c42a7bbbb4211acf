namespace DrateVio.Virtual.Types.IntegracaoValePedagio.Enums
{
    /// <summary>
    /// A toll voucher's situation in the system (valepedagio.situacaointerno), which the
    /// administrator's toll situation stands for (administradorapef_situacao, tipo 3). The numbers
    /// follow the trip's (PEF.Enums.SituacaoViagem: a trip cancelled at the administrator, 4, makes
    /// its voucher cancelled): 1 not integrated (its sending failed), 2 released, 3 integrated and
    /// waiting to be released, 4 cancelled, 5 loaded (on the card or tag).
    /// </summary>
    public enum CodigoSituacaoDrateVio
    {
        NaoIntegrada = 1,
        Liberada = 2,
        Cancelada = 4,
    }
}
