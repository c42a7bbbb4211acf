using DrateVio.Virtual.OpenAccess;
using Columns = DrateVio.Virtual.Types.Enums.Columns;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The contingency periods of the branches (public.documentoeletronicocontingencia).</summary>
    public class DocumentoEletronicoContingencia : BaseBLL<DocumentoEletronicoContingencia, Types.DocumentoEletronicoContingencia, Columns.DocumentoEletronicoContingencia>
    {
        public DocumentoEletronicoContingencia()
        {
        }

        public DocumentoEletronicoContingencia(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>The branch's contingency period for the document type in which the date falls.</summary>
        public Types.DocumentoEletronicoContingencia Select(int pGrupo, int pEmpresa, int pFilial, int pTipoDocumento, System.DateTime pData)
        {
            return new DAL.DocumentoEletronicoContingencia(Conexao).Select(pGrupo, pEmpresa, pFilial, pTipoDocumento, pData, Colunas());
        }
    }
}
