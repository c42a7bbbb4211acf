using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL.Manutencao
{
    /// <summary>
    /// Data access for the service log, manutencao.LogServico keyed by sequencia.
    /// </summary>
    public class LogServico : BaseDALFactory
    {
        public LogServico(PelvivioConnection pConexao) : base(pConexao)
        {
            Schema = "manutencao";
            Tabela = "LogServico";
        }

        public long GeraSequencia()
        {
            return (long)ExecuteScalar("SELECT fnc_sequence('LogServico',NULL,NULL,NULL,NULL,NULL,NULL)");
        }
    }
}
