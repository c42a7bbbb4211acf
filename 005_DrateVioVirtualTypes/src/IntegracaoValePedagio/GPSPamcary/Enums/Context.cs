namespace DrateVio.Virtual.Types.IntegracaoValePedagio.GPSPamcary.Enums
{
    /// <summary>
    /// The transactions of Pamcard's service that the toll vouchers use. The member's name is sent as
    /// the request's context (Shared.Pamcard.GetContext) and names the folder its XML is kept in
    /// (SaveXmlValePedagio), so a member must not be renamed.
    /// </summary>
    public enum Context
    {
        /// <summary>Declares the voucher's trip with its tolls.</summary>
        INSERIR = 1,

        /// <summary>Cancels the voucher's trip.</summary>
        CANCELAR = 2,

        /// <summary>Reads the trip's situation.</summary>
        CONSULTAR_VIAGEM = 3,

        /// <summary>Reads the situation of the voucher's tolls.</summary>
        CONSULTAR_SITUACAO_PEDAGIO = 4,

        /// <summary>Sets the situation of the voucher's tolls (e.g. releases them).</summary>
        ALTERAR_SITUACAO_PEDAGIO = 5,
    }
}
