using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL.InforExchange
{
    /// <summary>
    /// The stock by lot, location and id that the WMS reports (public.chplotxlocxid of the WMS integration
    /// database), read as hstore rows: LTFLAG 0 waits to be imported, 1 was imported.
    /// </summary>
    public class CHPLOTXLOCXID : BaseDALFactory
    {
        public CHPLOTXLOCXID(PelvivioConnection pConexao) : base(pConexao)
        {
            Schema = "public";
            Tabela = "chplotxlocxid";
        }

        /// <summary>The balances waiting to be imported, each as hstore(row).</summary>
        public List<HStoreItemCollection> SelectPendentesHStore()
        {
            return SelectHStore("SELECT hstore(l) AS linha FROM public.chplotxlocxid l WHERE l.ltflag = '0' ORDER BY l.ltwhseid, l.ltlot, l.ltloc, l.ltid");
        }

        public int ConfirmarImportacao(string pLot, string pLoc, string pId)
        {
            return ExecuteNonQuery("UPDATE public.chplotxlocxid SET ltflag = '1', ltdtimportacao = now() WHERE ltlot = @p0 AND ltloc = @p1 AND ltid = @p2", pLot, pLoc, pId);
        }
    }
}
