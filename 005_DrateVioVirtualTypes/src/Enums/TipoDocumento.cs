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

        /// <summary>
        /// The trip document as the risk manager's file is generated for it: the manifest (DUV),
        /// by its key (the Apisul sending and the manual file name it so).
        /// </summary>
        CKO = DUV,

        /// <summary>Nota fiscal de serviço, the invoice of an NFS-e (tipodocumento 10).</summary>
        NotaFiscalServico = 10,

        /// <summary>Coleta (manifesto_composicao.tipodocumento 27).</summary>
        Coleta = 27,

        /// <summary>
        /// Normal CT-e, as the PEF document functions return it (fnc_pef_select_documentos); the
        /// PEF invoice lookup skips the series filter for it. 57 is the CT-e fiscal model code; no
        /// code of the project states the number.
        /// </summary>
        CTENormalCte = 57,

        /// <summary>No document type (an event argument that names none).</summary>
        Nenhum = 0,

        /// <summary>
        /// The electronic documents, by the code of their document (CT-e 6, NF-e 12, MDF-e 142,
        /// as documentoeletronicolote.tipodocumento stores them), events registered for them (143)
        /// and the recipient's manifestation (144). The other names of each stand for the same code.
        /// </summary>
        CTe = Conhecimento,
        NFe = 12,
        MDFe = 142,
        EventoAN = 143,
        MDe = 144,
        ConhecimentoEletronico = CTe,
        Conhecimento_de_Transporte_Eletronico = CTe,
        NotaFiscalEletronica = NFe,
        NotaFiscalEletronicaSaida = NFe,
        Nota_fiscal_eletronica = NFe,
        ManifestoEletronico = MDFe,
        ManifestoEletronicoDocumentoFiscal = MDFe,
        RegistroEvento = EventoAN,
        DrateVioVirtual2_MDe = EventoAN,
        ManifestacaoDestinatario = MDe,
        NF_e_de_consulta_Manifestacao_do_Destinatario = MDe,
    }
}
