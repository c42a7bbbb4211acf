using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL.InforExchange
{
    /// <summary>The receipts' lines of the WMS integration database (public.chpreceiptdetail), on the connection to that database.</summary>
    public class CHPRECEIPTDETAIL : BaseDALFactory
    {
        public CHPRECEIPTDETAIL(PelvivioConnection pConexao) : base(pConexao)
        {
            Schema = "public";
            Tabela = "chpreceiptdetail";
        }

        public bool Exists(string pReceipt, string pReceiptLineNo)
        {
            return ExisteOnde("rdreceipt = @p0 AND rdreceiptlineno = @p1", pReceipt, pReceiptLineNo);
        }
    }
}
