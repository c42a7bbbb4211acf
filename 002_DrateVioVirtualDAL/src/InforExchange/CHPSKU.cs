using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL.InforExchange
{
    /// <summary>The SKUs of the WMS integration database (public.chpsku), on the connection to that database.</summary>
    public class CHPSKU : BaseDALFactory
    {
        public CHPSKU(PelvivioConnection pConexao) : base(pConexao)
        {
            Schema = "public";
            Tabela = "chpsku";
        }

        /// <summary>Marks the storer's SKU removed (SKFLAG 3).</summary>
        public int UpdateFlagExclusao(string pStorer, string pSku)
        {
            return ExecuteNonQuery("UPDATE public.chpsku SET skflag = '3' WHERE skstorer = @p0 AND sksku = @p1", pStorer, pSku);
        }
    }
}
