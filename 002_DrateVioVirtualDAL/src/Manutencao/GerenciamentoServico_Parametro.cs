/*
 * Looks up one parameter of a managed service by its service code and parameter name.
 */
using System.Text;
using DrateVio.Virtual.DAL.ComandoSql;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL.Manutencao
{
    /// <summary>
    /// Data access for rows of manutencao.GerenciamentoServico_Parametro keyed by codigoservico and
    /// nomeparametro.
    /// </summary>
    public class GerenciamentoServico_Parametro : BaseDALFactory
    {
        public GerenciamentoServico_Parametro(PelvivioConnection pConexao) : base(pConexao)
        {
            Schema = "manutencao";
            Tabela = "GerenciamentoServico_Parametro";
        }

        public Types.manutencao.GerenciamentoServico_Parametro Select(int pCodigoServico, string pNomeParametro)
        {
            // The first condition has no connective and the second starts with AND. AppendLine
            // puts each on its own line, which SQL reads as whitespace. pNomeParametro is quoted
            // as varchar.
            var where = new StringBuilder();
            where.AppendLine(Where.Format("codigoservico", "int4", OperadorRelacional.Igual, pCodigoServico));
            where.AppendLine(Where.Format("nomeparametro", "varchar", OperadorRelacional.Igual, pNomeParametro, OperadorLogico.AND));
            return Select<Types.manutencao.GerenciamentoServico_Parametro>(where.ToString());
        }
    }
}
