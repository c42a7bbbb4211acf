using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>
    /// The request and answer of each operation on a risk record (public.gerenciamentorisco_xml:
    /// 1 the trip, 2 its cancellation, 3 a client's register), one row per record and operation.
    /// </summary>
    public class GerenciamentoRisco_Xml : BaseBLL
    {
        public GerenciamentoRisco_Xml()
        {
        }

        public GerenciamentoRisco_Xml(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>The row of the record and operation; new, with HasRow false, when there is none.</summary>
        public Types.GerenciamentoRisco_Xml Select(long pSequencia, int pOperacao)
        {
            return new DAL.GerenciamentoRisco_Xml(Conexao).Select(pSequencia, pOperacao);
        }

        public int Insert(Types.GerenciamentoRisco_Xml pXml)
        {
            return new DAL.GerenciamentoRisco_Xml(Conexao).Insert(pXml);
        }

        public int Update(Types.GerenciamentoRisco_Xml pXml)
        {
            return new DAL.GerenciamentoRisco_Xml(Conexao).Update(pXml);
        }
    }
}
