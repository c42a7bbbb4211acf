namespace DrateVio.Virtual.Types.PEF.GPSPamcary.Enums
{
    /// <summary>
    /// The transactions of Pamcard's service that the freight payments (PEF) and their tolls use.
    /// The member's name is sent as the request's context (Shared.Pamcard.GetContext) and names the
    /// folder its XML is kept in (SaveXmlPEF), so a member must not be renamed.
    /// </summary>
    public enum Context
    {
        /// <summary>Declares a freight contract (its CIOT) with its parties, vehicles, documents and instalments.</summary>
        INSERIR_CONTRATO_FRETE = 1,

        /// <summary>Declares a freight payment by trip.</summary>
        INSERIR_VIAGEM = 2,

        /// <summary>Reads a contract's situation, CIOT and protocol.</summary>
        CONSULTAR_CONTRATO_FRETE = 3,

        /// <summary>Reads a trip's situation, CIOT and protocol.</summary>
        CONSULTAR_VIAGEM = 4,

        /// <summary>Sends a declared contract again with its data as it stands (rectification).</summary>
        ALTERAR_CONTRATO_FRETE = 5,

        /// <summary>Sends a declared trip again with its data as it stands.</summary>
        ALTERAR_VIAGEM = 6,

        /// <summary>Changes the values (freight, taxes, tolls and instalments) of a declared contract.</summary>
        ALTERAR_VALORES_CONTRATO_FRETE = 7,

        /// <summary>Cancels a contract or a trip, with the reason.</summary>
        CANCELAR = 8,

        /// <summary>Closes a contract, with its final freight and weight.</summary>
        ENCERRAR_CONTRATO_FRETE = 9,

        /// <summary>Sets the situation of an instalment (e.g. releases or blocks it).</summary>
        ALTERAR_SITUACAO_PARCELA = 10,

        /// <summary>Pays an instalment (its effectuation to the payee).</summary>
        PAGAR_PARCELA = 11,

        /// <summary>Reads the situation and the payment date of an instalment.</summary>
        CONSULTAR_SITUACAO_PARCELA = 12,

        /// <summary>Quotes the tolls of a route for a vehicle category (value and distance).</summary>
        CONSULTAR_VALOR_PEDAGIO = 13,

        /// <summary>Registers a route (its cities in order) and gives its id.</summary>
        INSERIR_ROTA = 14,

        /// <summary>Reads a carrier's registration at ANTT (RNTRC).</summary>
        CONSULTAR_RNTRC = 15,

        /// <summary>Reads the toll tags of a tag number, plate or holder.</summary>
        CONSULTAR_TAG = 16,

        /// <summary>Enrols a toll tag for a plate and its holder.</summary>
        INSERIR_ADESAO_TAG = 17,
    }
}
