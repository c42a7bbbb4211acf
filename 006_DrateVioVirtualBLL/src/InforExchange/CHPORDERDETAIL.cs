using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.InforExchange
{
    /// <summary>The lines of the orders the WMS shipped, in the WMS integration database, on the connection to that database.</summary>
    public class CHPORDERDETAIL : BaseBLL
    {
        public CHPORDERDETAIL(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>The order's lines waiting to be imported, each as its row's columns (odsku, odshippedqty, ...).</summary>
        public List<HStoreItemCollection> SelectPendentesHStore(string pOrder)
        {
            return new DAL.InforExchange.CHPORDERDETAIL(Conexao).SelectPendentesHStore(pOrder);
        }
    }
}
