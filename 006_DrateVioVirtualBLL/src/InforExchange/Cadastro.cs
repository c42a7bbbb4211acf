using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.InforExchange;

namespace DrateVio.Virtual.BLL.InforExchange
{
    /// <summary>The registrations waiting to go to the warehouse system as storers (a stock owner or a supplier).</summary>
    public class Cadastro : BaseBLL
    {
        public Cadastro(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>The company's first <paramref name="pLimite"/> waiting, in the order queued.</summary>
        public List<PelvivioStorer> CarregarDadosParaEnvio(int pGrupo, int pEmpresa, int pLimite)
        {
            return new DAL.InforExchange.Cadastro(Conexao).CarregarDadosParaEnvio(pGrupo, pEmpresa, pLimite);
        }
    }
}
