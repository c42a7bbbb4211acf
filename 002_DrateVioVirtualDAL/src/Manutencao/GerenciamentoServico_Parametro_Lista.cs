/*
 * Reads every value of one list parameter of a maintenance service. It builds the WHERE text with
 * Where.Format and passes it to the inherited Select, asking for a List of the row type.
 */
using System.Collections.Generic;
using System.Text;
using DrateVio.Virtual.DAL.ComandoSql;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL.Manutencao
{
    /// <summary>
    /// Data access for the values of list parameters, manutencao.GerenciamentoServico_Parametro_Lista.
    /// </summary>
    public class GerenciamentoServico_Parametro_Lista : BaseDALFactory
    {
        public GerenciamentoServico_Parametro_Lista(PelvivioConnection pConexao) : base(pConexao)
        {
            Schema = "manutencao";
            Tabela = "GerenciamentoServico_Parametro_Lista";
        }

        /// <summary>The values of one list parameter, in the order they were inserted.</summary>
        public List<Types.manutencao.GerenciamentoServico_Parametro_Lista> SelectList(int pCodigoServico, string pNomeParametro)
        {
            // AppendLine puts each condition on its own line. The second condition is joined with
            // AND, and ORDER BY sequencia is added last, so the text handed to Select carries both
            // the filter and the ordering.
            var where = new StringBuilder();
            where.AppendLine(Where.Format("codigoservico", "int4", OperadorRelacional.Igual, pCodigoServico));
            where.AppendLine(Where.Format("nomeparametro", "varchar", OperadorRelacional.Igual, pNomeParametro, OperadorLogico.AND));
            where.Append("ORDER BY sequencia");
            return Select<List<Types.manutencao.GerenciamentoServico_Parametro_Lista>>(where.ToString());
        }
    }
}
