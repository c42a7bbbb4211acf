using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The label printing settings of the WMS clients.</summary>
    public class Cadastro_Vinculo_WMS : BaseBLL
    {
        public Cadastro_Vinculo_WMS()
        {
        }

        public Cadastro_Vinculo_WMS(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>
        /// The label settings of the client <paramref name="pCnpjCpfCodigo"/> for the document type in
        /// the unit, read on <paramref name="pConexao"/>; empty when the client has none.
        /// </summary>
        public IList<Types.Cadastro_Vinculo_WMS> configuracaoClienteWMS(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCnpjCpfCodigo, int pTipoDocumento)
        {
            return new DAL.Cadastro_Vinculo_WMS(pConexao).configuracaoClienteWMS(pGrupo, pEmpresa, pFilial, pUnidade, pCnpjCpfCodigo, pTipoDocumento);
        }
    }
}
