using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL.InforExchange
{
    /// <summary>
    /// The orders the WMS shipped (public.chporders of the WMS integration database, on the connection to
    /// that database), read as hstore rows: OHFLAG 0 waits to be imported, 1 was imported.
    /// </summary>
    public class CHPORDERS : BaseDALFactory
    {
        public CHPORDERS(PelvivioConnection pConexao) : base(pConexao)
        {
            Schema = "public";
            Tabela = "chporders";
        }

        /// <summary>The orders waiting to be imported, each as hstore(row), by order number.</summary>
        public List<HStoreItemCollection> SelectPendentesHStore()
        {
            return SelectHStore("SELECT hstore(o) AS linha FROM public.chporders o WHERE o.ohflag = '0' ORDER BY o.ohorder");
        }

        /// <summary>Marks the order and its lines imported, with the billing code of the dispatch made from it.</summary>
        public int ConfirmarImportacao(string pOrder, int pCodigoFaturamento)
        {
            return ExecuteNonQuery("WITH itens AS (UPDATE public.chporderdetail SET odflag = '1' WHERE odorder = @p0)" +
                                   " UPDATE public.chporders SET ohflag = '1', ohcodigofaturamento = @p1, ohdtimportacao = now() WHERE ohorder = @p0",
                                   pOrder, pCodigoFaturamento);
        }
    }
}
