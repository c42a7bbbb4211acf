using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.InforExchange;

namespace DrateVio.Virtual.BLL.InforExchange
{
    /// <summary>The products waiting to go to the warehouse system as SKUs.</summary>
    public class Produto : BaseBLL
    {
        public Produto(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>The company's first <paramref name="pLimite"/> waiting, in the order queued.</summary>
        public List<PelvivioSku> CarregarDadosParaEnvio(int pGrupo, int pEmpresa, int pLimite)
        {
            return new DAL.InforExchange.Produto(Conexao).CarregarDadosParaEnvio(pGrupo, pEmpresa, pLimite);
        }
    }
}
