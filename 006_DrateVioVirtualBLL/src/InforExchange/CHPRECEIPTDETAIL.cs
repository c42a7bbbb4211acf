/*
 * Checks, inserts and updates receipt lines keyed by receipt code and line number. Each call
 * builds a new data-layer object on the shared connection. Insert and Update pass straight through
 * with no existence check, so choosing between them, for instance with Exists, is left to the
 * caller.
 */
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.InforExchange
{
    /// <summary>The receipts' lines of the WMS integration database, on the connection to that database.</summary>
    public class CHPRECEIPTDETAIL : BaseBLL
    {
        public CHPRECEIPTDETAIL(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        public bool Exists(string pReceipt, string pReceiptLineNo)
        {
            return new DAL.InforExchange.CHPRECEIPTDETAIL(Conexao).Exists(pReceipt, pReceiptLineNo);
        }

        public void Insert(Types.InforExchange.CHPRECEIPTDETAIL pDetail)
        {
            new DAL.InforExchange.CHPRECEIPTDETAIL(Conexao).Insert(pDetail);
        }

        public void Update(Types.InforExchange.CHPRECEIPTDETAIL pDetail)
        {
            new DAL.InforExchange.CHPRECEIPTDETAIL(Conexao).Update(pDetail);
        }
    }
}
