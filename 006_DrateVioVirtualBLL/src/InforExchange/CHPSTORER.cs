using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.InforExchange
{
    /// <summary>The storers of the WMS integration database, on the connection to that database.</summary>
    public class CHPSTORER : BaseBLL
    {
        public CHPSTORER(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        public void Insert(Types.InforExchange.CHPSTORER pStorer)
        {
            new DAL.InforExchange.CHPSTORER(Conexao).Insert(pStorer);
        }

        public void Update(Types.InforExchange.CHPSTORER pStorer)
        {
            new DAL.InforExchange.CHPSTORER(Conexao).Update(pStorer);
        }

        /// <summary>Marks the storer of the warehouse removed (STFLAG 3).</summary>
        public void UpdateFlagExclusao(string pStorer, string pWhseId)
        {
            new DAL.InforExchange.CHPSTORER(Conexao).UpdateFlagExclusao(pStorer, pWhseId);
        }
    }
}
