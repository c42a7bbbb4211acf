using DrateVio.Virtual.OpenAccess;
using Columns = DrateVio.Virtual.Types.Enums.Columns;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The settings of a unit per document type (printers and forms among them).</summary>
    public class Unidade_Parametro : BaseBLL<Unidade_Parametro, Types.Unidade_Parametro, Columns.Unidade_Parametro>
    {
        public Unidade_Parametro()
        {
        }

        public Unidade_Parametro(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>The unit's print settings for the document type.</summary>
        public Types.Unidade_Parametro porDocumentoImpressao(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pTipoDocumento)
        {
            return new DAL.Unidade_Parametro(Conexao).porDocumentoImpressao(pGrupo, pEmpresa, pFilial, pUnidade, pTipoDocumento);
        }

        public Types.Unidade_Parametro Select(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pTipoDocumento)
        {
            return new DAL.Unidade_Parametro(Conexao).Select(pGrupo, pEmpresa, pFilial, pUnidade, pTipoDocumento, Colunas());
        }
    }
}
