namespace DrateVio.Virtual.Types.Enums
{
    /// <summary>
    /// Document types, by the code of the tipodocumento table. The values are stable: they are
    /// stored in the tipodocumento columns and compared to numbers in SQL. Member names matter
    /// too, since some queries build table names from them (name + "_endereco").
    /// </summary>
    public enum TipoDocumento
    {
        /// <summary>Conhecimento de transporte (manifesto_composicao.tipodocumento 6).</summary>
        Conhecimento = 6,

        /// <summary>Documento Único de Viagem, the manifest sent to the risk manager (23).</summary>
        DUV = 23,

        /// <summary>Coleta (manifesto_composicao.tipodocumento 27).</summary>
        Coleta = 27,

        /// <summary>
        /// Normal CT-e, as the PEF document functions return it (fnc_pef_select_documentos); the
        /// PEF invoice lookup skips the series filter for it. 57 is the CT-e fiscal model code; no
        /// code of the project states the number.
        /// </summary>
        CTENormalCte = 57,
    }
}
