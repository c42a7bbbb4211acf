/*
 * Reads the stored answer XML for one document of a lot, and hands out the next sequence number
 * for that lot. A document row is matched on the lot's five key columns plus the document's
 * filial, unidade and sequence number, while the sequence counts per lot.
 */
using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    /// <summary>Data access for the XML of SEFAZ's answers about the documents of the lots (public.xmldocumentoeletronicolote_documento).</summary>
    public class XmlDocumentoEletronicoLote_Documento : BaseDALFactory
    {
        public XmlDocumentoEletronicoLote_Documento(PelvivioConnection pConexao)
            : base(pConexao)
        {
            Schema = "public";
            Tabela = "xmldocumentoeletronicolote_documento";
        }

        public Types.XmlDocumentoEletronicoLote_Documento Select(int pGrupo, int pEmpresa, string pUF, int pTipoDocumento, long pNumeroLote, int pFilial, int pUnidade, int pNumero, string[] pCamposCarregar)
        {
            return SelectOnde<Types.XmlDocumentoEletronicoLote_Documento>(pCamposCarregar, "grupo = @p0 AND empresa = @p1 AND uf = @p2 AND tipodocumento = @p3 AND numerolote = @p4 AND filialdocumento = @p5 AND unidadedocumento = @p6 AND numerosequenciadocumento = @p7",
                                                                          pGrupo, pEmpresa, pUF, pTipoDocumento, pNumeroLote, pFilial, pUnidade, pNumero);
        }

        /// <summary>The next sequence of the XML stored for the lot's documents.</summary>
        public long GeraSequencia(int pGrupo, int pEmpresa, string pUF, int pTipoDocumento, long pNumeroLote)
        {
            // COALESCE turns the null max of a lot with no rows into 0, so its first sequence is
            // 1. A lot whose highest sequencia is 3 gets 4.
            return System.Convert.ToInt64(ExecuteScalar("SELECT COALESCE(max(sequencia), 0) + 1 FROM xmldocumentoeletronicolote_documento WHERE grupo = @p0 AND empresa = @p1 AND uf = @p2 AND tipodocumento = @p3 AND numerolote = @p4",
                                                        pGrupo, pEmpresa, pUF, pTipoDocumento, pNumeroLote));
        }
    }
}
