/*
 * Reads and deletes rows of the sent-email log by sequencia.
 */
using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    /// <summary>Data access for the e-mails sent about documents (public.logemailenviado), keyed by sequencia.</summary>
    public class LogEmailEnviado : BaseDALFactory
    {
        public LogEmailEnviado(PelvivioConnection pConexao)
            : base(pConexao)
        {
            Schema = "public";
            Tabela = "logemailenviado";
        }

        public Types.LogEmailEnviado Select(int pSequencia, string[] pCamposCarregar)
        {
            return SelectOnde<Types.LogEmailEnviado>(pCamposCarregar, "sequencia = @p0", pSequencia);
        }

        public int Delete(int pSequencia)
        {
            // The DELETE names the table without a schema, so PostgreSQL resolves it through the
            // search path.
            return ExecuteNonQuery("DELETE FROM logemailenviado WHERE sequencia = @p0", pSequencia);
        }
    }
}
