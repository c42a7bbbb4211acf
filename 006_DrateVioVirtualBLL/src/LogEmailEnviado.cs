/*
 * Reads and deletes sent-e-mail records by their sequence, each call through a new data-layer
 * object on the object's connection. Select asks for the columns Colunas() returns. Delete hands
 * back the int the data layer returns.
 */
using DrateVio.Virtual.OpenAccess;
using Columns = DrateVio.Virtual.Types.Enums.Columns;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The e-mails sent about documents (public.logemailenviado).</summary>
    public class LogEmailEnviado : BaseBLL<LogEmailEnviado, Types.LogEmailEnviado, Columns.LogEmailEnviado>
    {
        public LogEmailEnviado()
        {
        }

        public LogEmailEnviado(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        public Types.LogEmailEnviado Select(int pSequencia)
        {
            return new DAL.LogEmailEnviado(Conexao).Select(pSequencia, Colunas());
        }

        public int Delete(int pSequencia)
        {
            return new DAL.LogEmailEnviado(Conexao).Delete(pSequencia);
        }
    }
}
