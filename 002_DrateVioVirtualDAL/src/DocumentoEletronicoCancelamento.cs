/*
 * Reads and numbers the cancellation records of electronic documents. SelectByDoc and
 * DocumentoEstaCancelado share one parameterized filter on the cancelled document's key: the first
 * takes the newest record, the second only tests whether a record with a protocol exists.
 * GeraSequencia asks the database sequence function for the next cancellation number per group,
 * company, state and document type.
 */
using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    /// <summary>Data access for the cancellations of electronic documents (public.documentoeletronicocancelamento), keyed by grupo, empresa, uf, tipodocumento and sequencia.</summary>
    public class DocumentoEletronicoCancelamento : BaseDALFactory
    {
        public DocumentoEletronicoCancelamento(PelvivioConnection pConexao)
            : base(pConexao)
        {
            Schema = "public";
            Tabela = "documentoeletronicocancelamento";
        }

        private const string Documento = "tipodocumento = @p0 AND grupo = @p1 AND empresa = @p2 AND filialdocumento = @p3 AND unidadedocumento = @p4 AND (@p5::varchar IS NULL OR cnpjcpfcodigoemissordocumento = @p5) AND (@p6::int IS NULL OR diferenciadornumerodocumento = @p6) AND seriedocumento = @p7 AND numerosequenciadocumento = @p8";

        /// <summary>The latest cancellation of the document (the issuer's CNPJ/CPF and differentiator only where given).</summary>
        public Types.DocumentoEletronicoCancelamento SelectByDoc(int pTipoDocumento, int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCnpjCpfCodigoEmissor,
                                                                 int? pDiferenciadorNumero, int pSerie, int pNumero, string[] pCamposCarregar)
        {
            return SelectOnde<Types.DocumentoEletronicoCancelamento>(pCamposCarregar, Documento + " ORDER BY sequencia DESC LIMIT 1",
                                                                     pTipoDocumento, pGrupo, pEmpresa, pFilial, pUnidade, pCnpjCpfCodigoEmissor, pDiferenciadorNumero, pSerie, pNumero);
        }

        /// <summary>True when SEFAZ homologated a cancellation of the document (it has its protocol).</summary>
        public bool DocumentoEstaCancelado(int pTipoDocumento, int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCnpjCpfCodigoEmissor,
                                           int? pDiferenciadorNumero, int pSerie, int pNumero)
        {
            // COALESCE makes a null protocol count as zero, so only a nonzero protocol number
            // marks the document as cancelled.
            return ExisteOnde(Documento + " AND COALESCE(numeroprotocolo, 0) <> 0",
                              pTipoDocumento, pGrupo, pEmpresa, pFilial, pUnidade, pCnpjCpfCodigoEmissor, pDiferenciadorNumero, pSerie, pNumero);
        }

        public long GeraSequencia(int pGrupo, int pEmpresa, string pUF, int pTipoDocumento)
        {
            // The sequence is named from the state and the document type: UF "SP" with tipo 1
            // gives 'documentoeletronicocancelamento_SP_1'. The cast to long is an unboxing, so
            // the scalar must arrive as a 64-bit integer.
            return (long)ExecuteScalar("SELECT fnc_sequence('documentoeletronicocancelamento_' || @p2 || '_' || @p3, @p0, @p1, NULL, NULL, NULL, NULL)", pGrupo, pEmpresa, pUF, pTipoDocumento);
        }
    }
}
