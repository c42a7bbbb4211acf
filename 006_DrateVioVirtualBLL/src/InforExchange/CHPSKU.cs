using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.InforExchange
{
    /// <summary>The SKUs of the WMS integration database, on the connection to that database.</summary>
    public class CHPSKU : BaseBLL
    {
        public CHPSKU(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        public void Insert(Types.InforExchange.CHPSKU pSku)
        {
            new DAL.InforExchange.CHPSKU(Conexao).Insert(pSku);
        }

        public void Update(Types.InforExchange.CHPSKU pSku)
        {
            new DAL.InforExchange.CHPSKU(Conexao).Update(pSku);
        }

        /// <summary>Marks the storer's SKU removed (SKFLAG 3).</summary>
        public void UpdateFlagExclusao(string pStorer, string pSku)
        {
            new DAL.InforExchange.CHPSKU(Conexao).UpdateFlagExclusao(pStorer, pSku);
        }
    }
}
