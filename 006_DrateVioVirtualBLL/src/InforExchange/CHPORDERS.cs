using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.InforExchange
{
    /// <summary>The orders the WMS shipped, in the WMS integration database, on the connection to that database.</summary>
    public class CHPORDERS : BaseBLL
    {
        public CHPORDERS(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>The orders waiting to be imported, each as its row's columns (ohorder, ohwhseid, ...).</summary>
        public List<HStoreItemCollection> SelectPendentesHStore()
        {
            return new DAL.InforExchange.CHPORDERS(Conexao).SelectPendentesHStore();
        }

        /// <summary>Marks the order and its lines imported, with the billing code of the dispatch made from it (0: none).</summary>
        public void ConfirmarImportacao(string pOrder, int pCodigoFaturamento)
        {
            new DAL.InforExchange.CHPORDERS(Conexao).ConfirmarImportacao(pOrder, pCodigoFaturamento);
        }
    }
}
