using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL.InforExchange
{
    /// <summary>The receipts of the WMS integration database (public.chpreceipt), on the connection to that database.</summary>
    public class CHPRECEIPT : BaseDALFactory
    {
        public CHPRECEIPT(PelvivioConnection pConexao) : base(pConexao)
        {
            Schema = "public";
            Tabela = "chpreceipt";
        }

        public bool Exists(string pReceipt)
        {
            return ExisteOnde("rcreceipt = @p0", pReceipt);
        }
    }
}
