using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    /// <summary>
    /// Data access for the events registered for electronic documents
    /// (public.documentoeletronicoeventoregistrado), keyed by sequencia.
    /// </summary>
    public class DocumentoEletronicoEventoRegistrado : BaseDALFactory
    {
        public DocumentoEletronicoEventoRegistrado(PelvivioConnection pConexao)
            : base(pConexao)
        {
            Schema = "public";
            Tabela = "documentoeletronicoeventoregistrado";
        }

        public Types.DocumentoEletronicoEventoRegistrado Select(long pSequencia, string[] pCamposCarregar)
        {
            return SelectOnde<Types.DocumentoEletronicoEventoRegistrado>(pCamposCarregar, "sequencia = @p0", pSequencia);
        }

        /// <summary>The first event of the company's event lot.</summary>
        public Types.DocumentoEletronicoEventoRegistrado SelectByLote(int pGrupo, int pEmpresa, long pNumeroLote, string[] pCamposCarregar)
        {
            return SelectOnde<Types.DocumentoEletronicoEventoRegistrado>(pCamposCarregar, "grupodocumento = @p0 AND empresadocumento = @p1 AND numerolote = @p2 ORDER BY sequencia LIMIT 1",
                                                                         pGrupo, pEmpresa, pNumeroLote);
        }

        /// <summary>The events of the company's event lot, in order.</summary>
        public System.Collections.Generic.List<Types.DocumentoEletronicoEventoRegistrado> SelectEventosLote(int pGrupo, int pEmpresa, long pNumeroLote)
        {
            return SelectOnde<System.Collections.Generic.List<Types.DocumentoEletronicoEventoRegistrado>>(null, "grupodocumento = @p0 AND empresadocumento = @p1 AND numerolote = @p2 ORDER BY sequencia",
                                                                                                          pGrupo, pEmpresa, pNumeroLote);
        }

        /// <summary>The event of the document with the access key, with that code and sequence.</summary>
        public Types.DocumentoEletronicoEventoRegistrado SelectPorEvento(int pTipoDocumento, string pChaveAcesso, int pTipoEvento, int pSequenciaEvento)
        {
            return SelectOnde<Types.DocumentoEletronicoEventoRegistrado>(null,
                "tipodocumento = @p0 AND substr(idevento, 9, 44) = @p1 AND documentoeletronicoevento = @p2 AND sequenciaevento = @p3 ORDER BY sequencia DESC LIMIT 1",
                pTipoDocumento, pChaveAcesso, pTipoEvento, pSequenciaEvento);
        }

        /// <summary>The latest registered event (situacaoevento 3) of the code for the document.</summary>
        public Types.DocumentoEletronicoEventoRegistrado SelectRegistrado(int pTipoDocumento, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pNumero, int pTipoEvento)
        {
            return SelectOnde<Types.DocumentoEletronicoEventoRegistrado>(null,
                "tipodocumento = @p0 AND grupodocumento = @p1 AND empresadocumento = @p2 AND filialdocumento = @p3 AND unidadedocumento = @p4" +
                " AND diferenciadornumerodocumento = @p5 AND numerosequenciadocumento = @p6 AND documentoeletronicoevento = @p7 AND situacaoevento = 3 ORDER BY sequencia DESC LIMIT 1",
                pTipoDocumento, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pNumero, pTipoEvento);
        }

        /// <summary>The document type of the events of the company's event lot sent to the UF (null when it has none).</summary>
        public int? TipoDocumentoOriginal(int pGrupo, int pEmpresa, string pUF, long pNumeroLote)
        {
            object tipo = ExecuteScalar("SELECT tipodocumento FROM documentoeletronicoeventoregistrado" +
                                        " WHERE grupodocumento = @p0 AND empresadocumento = @p1 AND ufemissordocumento = @p2 AND numerolote = @p3 ORDER BY sequencia LIMIT 1",
                                        pGrupo, pEmpresa, pUF, pNumeroLote);
            return tipo == null || tipo == System.DBNull.Value ? (int?)null : System.Convert.ToInt32(tipo);
        }

        /// <summary>How many events of the type the document has, and how many of them were registered (situacaoevento 3).</summary>
        public int QuantidadeEventos(int pTipoDocumento, string pChaveAcesso, int pTipoEvento, bool pSomenteRegistrados)
        {
            return System.Convert.ToInt32(ExecuteScalar(
                "SELECT count(*) FROM documentoeletronicoeventoregistrado WHERE tipodocumento = @p0 AND substr(idevento, 9, 44) = @p1" +
                " AND documentoeletronicoevento = @p2 AND (NOT @p3 OR situacaoevento = 3)",
                pTipoDocumento, pChaveAcesso, pTipoEvento, pSomenteRegistrados));
        }

        public long GeraSequencia()
        {
            return (long)ExecuteScalar("SELECT fnc_sequence('documentoeletronicoeventoregistrado', NULL, NULL, NULL, NULL, NULL, NULL)");
        }
    }
}
