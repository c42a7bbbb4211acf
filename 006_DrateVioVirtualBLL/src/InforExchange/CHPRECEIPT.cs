/*
 * Checks, inserts and updates receipts keyed by receipt code. Each call creates a fresh data-layer
 * object on the shared connection. Insert and Update do no existence check, so the caller picks
 * the one that applies, for instance by calling Exists first.
 */
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.InforExchange
{
    /// <summary>The receipts of the WMS integration database, on the connection to that database.</summary>
    public class CHPRECEIPT : BaseBLL
    {
        public CHPRECEIPT(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        public bool Exists(string pReceipt)
        {
            return new DAL.InforExchange.CHPRECEIPT(Conexao).Exists(pReceipt);
        }

        public void Insert(Types.InforExchange.CHPRECEIPT pReceipt)
        {
            new DAL.InforExchange.CHPRECEIPT(Conexao).Insert(pReceipt);
        }

        public void Update(Types.InforExchange.CHPRECEIPT pReceipt)
        {
            new DAL.InforExchange.CHPRECEIPT(Conexao).Update(pReceipt);
        }
    }
}
