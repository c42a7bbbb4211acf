using System.Text;
using DrateVio.Virtual.DAL.ComandoSql;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL.Manutencao
{
    /// <summary>
    /// Data access for rows of manutencao.GerenciamentoServico keyed by codigoservico.
    /// </summary>
    public class GerenciamentoServico : BaseDALFactory
    {
        public GerenciamentoServico(PelvivioConnection pConexao) : base(pConexao)
        {
            Schema = "manutencao";
            Tabela = "GerenciamentoServico";
        }

        public Types.manutencao.GerenciamentoServico Select(int pCodigoServico)
        {
            var where = new StringBuilder();
            where.AppendLine(Where.Format("codigoservico", "int4", OperadorRelacional.Igual, pCodigoServico));
            return Select<Types.manutencao.GerenciamentoServico>(where.ToString());
        }

        /// <summary>Creates the maintenance tables that do not exist yet.</summary>
        public void Fnc_Schema_Manutencao()
        {
            ExecuteScalar("SELECT manutencao.fnc_schema_manutencao()");
        }

        /// <summary>Runs, in the database, the first-run action of the service.</summary>
        public void Fnc_Acao_Servico(int pCodigoServico)
        {
            var argumentos = new ArgumentBuilder();
            argumentos.Append("int", pCodigoServico);
            ExecuteScalar("SELECT manutencao.fnc_acao_servico(" + argumentos + ")");
        }
    }
}
