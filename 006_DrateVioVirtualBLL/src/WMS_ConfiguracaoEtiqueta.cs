using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The warehouse label printing settings of a unit.</summary>
    public class WMS_ConfiguracaoEtiqueta : BaseBLL
    {
        public WMS_ConfiguracaoEtiqueta()
        {
        }

        public WMS_ConfiguracaoEtiqueta(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>The unit's label settings, read on <paramref name="pConexao"/>.</summary>
        public IList<Types.WMS_ConfiguracaoEtiqueta> configuracaoUnidade(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade)
        {
            return new DAL.WMS_ConfiguracaoEtiqueta(pConexao).configuracaoUnidade(pGrupo, pEmpresa, pFilial, pUnidade);
        }
    }
}
