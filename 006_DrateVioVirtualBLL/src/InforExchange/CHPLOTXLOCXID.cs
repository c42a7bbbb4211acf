using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.InforExchange
{
    /// <summary>The stock by lot, location and id that the WMS reports, in the WMS integration database, on the connection to that database.</summary>
    public class CHPLOTXLOCXID : BaseBLL
    {
        public CHPLOTXLOCXID(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>The balances waiting to be imported, each as its row's columns (ltlot, ltloc, ltid, ltqty, ...).</summary>
        public List<HStoreItemCollection> SelectPendentesHStore()
        {
            return new DAL.InforExchange.CHPLOTXLOCXID(Conexao).SelectPendentesHStore();
        }

        /// <summary>Marks the balance of the lot, location and id imported.</summary>
        public void ConfirmarImportacao(string pLot, string pLoc, string pId)
        {
            new DAL.InforExchange.CHPLOTXLOCXID(Conexao).ConfirmarImportacao(pLot, pLoc, pId);
        }
    }
}
