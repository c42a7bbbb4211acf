using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    /// <summary>
    /// Data access for the documents of the lots of electronic documents
    /// (public.documentoeletronicolote_documento), keyed by the lot and the document's sequencia in it.
    /// </summary>
    public class DocumentoEletronicoLote_Documento : BaseDALFactory
    {
        private const string Lote = "grupo = @p0 AND empresa = @p1 AND uf = @p2 AND tipodocumento = @p3 AND numerolote = @p4";

        public DocumentoEletronicoLote_Documento(PelvivioConnection pConexao)
            : base(pConexao)
        {
            Schema = "public";
            Tabela = "documentoeletronicolote_documento";
        }

        /// <summary>The documents of the lot, in their order in it.</summary>
        public List<Types.DocumentoEletronicoLote_Documento> SelectDocumentos(int pGrupo, int pEmpresa, string pUF, int pTipoDocumento, long pNumeroLote, string[] pCamposCarregar)
        {
            return SelectOnde<List<Types.DocumentoEletronicoLote_Documento>>(pCamposCarregar, Lote + " ORDER BY sequencia", pGrupo, pEmpresa, pUF, pTipoDocumento, pNumeroLote);
        }

        /// <summary>The latest lot entry of the document with the access key.</summary>
        public Types.DocumentoEletronicoLote_Documento SelectPorChaveAcesso(string pChaveAcesso)
        {
            return SelectOnde<Types.DocumentoEletronicoLote_Documento>(null, "chaveacesso = @p0 ORDER BY numerolote DESC LIMIT 1", pChaveAcesso);
        }

        /// <summary>
        /// The latest lot entry of the document with the key (the issuer's CNPJ/CPF, differentiator and
        /// series only where given), the authorised one first.
        /// </summary>
        public Types.DocumentoEletronicoLote_Documento SelectPorDocumento(int pTipoDocumento, int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCnpjCpfCodigoEmissor,
                                                                           int? pDiferenciadorNumero, int? pSerie, int pNumero)
        {
            return SelectOnde<Types.DocumentoEletronicoLote_Documento>(null,
                "tipodocumento = @p0 AND grupo = @p1 AND empresa = @p2 AND filialdocumento = @p3 AND unidadedocumento = @p4" +
                " AND (@p5::varchar IS NULL OR cnpjcpfcodigoemissordocumento = @p5) AND (@p6::int IS NULL OR diferenciadornumerodocumento = @p6)" +
                " AND (@p7::int IS NULL OR seriedocumento = @p7) AND numerosequenciadocumento = @p8" +
                " ORDER BY (situacao = 3) DESC, numerolote DESC LIMIT 1",
                pTipoDocumento, pGrupo, pEmpresa, pFilial, pUnidade, pCnpjCpfCodigoEmissor, pDiferenciadorNumero, pSerie, pNumero);
        }

        /// <summary>
        /// Marks voided (situacao 6, with the protocol of the void) the documents of the series whose
        /// numbers are in the range and that were not authorised.
        /// </summary>
        public int Inutiliza(int pTipoDocumento, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSerie, int pNumeroInicial, int pNumeroFinal, string pNumeroProtocolo, string pMotivo)
        {
            return ExecuteNonQuery("UPDATE documentoeletronicolote_documento SET situacao = 6, numeroprotocolo = @p8, motivo = @p9" +
                                   " WHERE tipodocumento = @p0 AND grupo = @p1 AND empresa = @p2 AND filialdocumento = @p3 AND unidadedocumento = @p4 AND seriedocumento = @p5" +
                                   " AND numerosequenciadocumento BETWEEN @p6 AND @p7 AND COALESCE(situacao, 1) NOT IN (3, 4)",
                                   pTipoDocumento, pGrupo, pEmpresa, pFilial, pUnidade, pSerie, pNumeroInicial, pNumeroFinal, pNumeroProtocolo, pMotivo);
        }

        /// <summary>Rejects the document of the lot without SEFAZ's answer (situacao 5), with the reason.</summary>
        public void RejeicaoForcada(int pGrupo, int pEmpresa, string pUF, int pTipoDocumento, long pNumeroLote, string pChaveAcesso, string pMotivo)
        {
            ExecuteNonQuery("UPDATE documentoeletronicolote_documento SET situacao = 5, motivo = @p6 WHERE " + Lote + " AND chaveacesso = @p5",
                            pGrupo, pEmpresa, pUF, pTipoDocumento, pNumeroLote, pChaveAcesso, pMotivo);
        }
    }
}
