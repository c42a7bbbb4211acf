using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL.InforExchange
{
    /// <summary>The storers of the WMS integration database (public.chpstorer), on the connection to that database.</summary>
    public class CHPSTORER : BaseDALFactory
    {
        public CHPSTORER(PelvivioConnection pConexao) : base(pConexao)
        {
            Schema = "public";
            Tabela = "chpstorer";
        }

        /// <summary>Marks the storer of the warehouse removed (STFLAG 3).</summary>
        public int UpdateFlagExclusao(string pStorer, string pWhseId)
        {
            return ExecuteNonQuery("UPDATE public.chpstorer SET stflag = '3' WHERE ststorer = @p0 AND stwhseid = @p1", pStorer, pWhseId);
        }
    }
}
