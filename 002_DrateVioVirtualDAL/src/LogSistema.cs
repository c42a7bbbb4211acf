using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    /// <summary>
    /// Data access for the system log (public.logsistema), keyed by sequencia: which routine used
    /// which outside service (operacao), with what (texto).
    /// </summary>
    public class LogSistema : BaseDALFactory
    {
        public LogSistema(PelvivioConnection pConexao)
            : base(pConexao)
        {
            Schema = "public";
            Tabela = "logsistema";
        }

        /// <summary>The text of the latest entry of the operation (null when none).</summary>
        public string UltimoTexto(string pOperacao)
        {
            object texto = ExecuteScalar("SELECT texto FROM logsistema WHERE operacao = @p0 ORDER BY sequencia DESC LIMIT 1", pOperacao);
            return texto == null || texto == System.DBNull.Value ? null : (string)texto;
        }

        /// <summary>Writes an entry (erro 1 when the routine failed, else 2).</summary>
        public void Insert(int pProcesso, string pRotinaOrigem, string pTexto, string pOperacao, bool pErro)
        {
            ExecuteNonQuery("INSERT INTO logsistema (processo, rotinaorigem, texto, operacao, erro) VALUES (@p0, @p1, @p2, @p3, @p4)",
                            pProcesso, pRotinaOrigem, pTexto, pOperacao, pErro ? 1 : 2);
        }
    }
}
