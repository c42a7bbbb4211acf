using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The settings of a unit per document type (printers and forms among them).</summary>
    public class Unidade_Parametro : BaseBLL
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
    }
}
