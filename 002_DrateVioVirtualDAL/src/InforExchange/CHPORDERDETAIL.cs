using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL.InforExchange
{
    /// <summary>The lines of the orders the WMS shipped (public.chporderdetail of the WMS integration database), read as hstore rows.</summary>
    public class CHPORDERDETAIL : BaseDALFactory
    {
        public CHPORDERDETAIL(PelvivioConnection pConexao) : base(pConexao)
        {
            Schema = "public";
            Tabela = "chporderdetail";
        }

        /// <summary>The order's lines waiting to be imported (ODFLAG 0), each as hstore(row), by line number.</summary>
        public List<HStoreItemCollection> SelectPendentesHStore(string pOrder)
        {
            return SelectHStore("SELECT hstore(d) AS linha FROM public.chporderdetail d WHERE d.odorder = @p0 AND d.odflag = '0' ORDER BY d.odorderlineno", pOrder);
        }
    }
}
