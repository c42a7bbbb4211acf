namespace DrateVio.Virtual.Types.IntegracaoValePedagio.Enums
{
    /// <summary>
    /// The toll situation of a voucher's trip at the administrator (Pamcard's viagem.pedagio.status.id),
    /// as sent to change it: 2 released (the voucher can no longer be cancelled once released, 2, or
    /// loaded, 5). The same number as the system's own (CodigoSituacaoDrateVio.Liberada).
    /// </summary>
    public enum SituacaoValePedagio
    {
        LIBERADO = 2,
    }
}
