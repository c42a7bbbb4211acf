/*
 * Gives the program a business layer over electronic document cancellations. It reads a
 * cancellation by the document's key, checks whether a document is cancelled, draws the next
 * cancellation sequence, and inserts or updates rows. Every call goes through a DAL object built
 * fresh on the instance's connection. The typed BaseBLL base supplies the column list for the row
 * read.
 */
using DrateVio.Virtual.OpenAccess;
using Columns = DrateVio.Virtual.Types.Enums.Columns;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The cancellations of electronic documents (public.documentoeletronicocancelamento).</summary>
    public class DocumentoEletronicoCancelamento : BaseBLL<DocumentoEletronicoCancelamento, Types.DocumentoEletronicoCancelamento, Columns.DocumentoEletronicoCancelamento>
    {
        public DocumentoEletronicoCancelamento()
        {
        }

        public DocumentoEletronicoCancelamento(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>
        /// A new DAL is built on each access, so no DAL state carries over from one call to the
        /// next.
        /// </summary>
        private DAL.DocumentoEletronicoCancelamento Dal
        {
            get { return new DAL.DocumentoEletronicoCancelamento(Conexao); }
        }

        public Types.DocumentoEletronicoCancelamento SelectByDoc(int pTipoDocumento, int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCnpjCpfCodigoEmissor,
                                                                 int? pDiferenciadorNumero, int pSerie, int pNumero)
        {
            // Only this read passes Colunas() from the generic base as the column list. The other
            // calls pass no columns.
            return Dal.SelectByDoc(pTipoDocumento, pGrupo, pEmpresa, pFilial, pUnidade, pCnpjCpfCodigoEmissor, pDiferenciadorNumero, pSerie, pNumero, Colunas());
        }

        public bool DocumentoEstaCancelado(int pTipoDocumento, int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCnpjCpfCodigoEmissor,
                                           int? pDiferenciadorNumero, int pSerie, int pNumero)
        {
            // Uses the same document key as SelectByDoc, but returns only a flag instead of the
            // cancellation row.
            return Dal.DocumentoEstaCancelado(pTipoDocumento, pGrupo, pEmpresa, pFilial, pUnidade, pCnpjCpfCodigoEmissor, pDiferenciadorNumero, pSerie, pNumero);
        }

        /// <summary>The next sequence of the cancellations of the company's documents of the type sent to the UF.</summary>
        public long GeraSequencia(int pGrupo, int pEmpresa, string pUF, int pTipoDocumento)
        {
            // The sequence is drawn per group, company, UF and document type.
            return Dal.GeraSequencia(pGrupo, pEmpresa, pUF, pTipoDocumento);
        }

        public int Insert(Types.DocumentoEletronicoCancelamento pCancelamento)
        {
            // The returned int comes straight from the DAL call.
            return Dal.Insert(pCancelamento);
        }

        public int Update(Types.DocumentoEletronicoCancelamento pCancelamento)
        {
            return Dal.Update(pCancelamento);
        }
    }
}
