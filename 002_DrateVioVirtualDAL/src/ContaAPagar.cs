/*
 * Reads and updates payables rows through the base factory's parameterised query helpers, with the
 * schema and table set in the constructor. Methods that address one row share Chave, and the
 * others select by company plus sequenciapef, the freight contract an instalment belongs to.
 * Marking works as a pair: Marcadas lists the contract instalments that a user has marked, and
 * Desmarcar clears that mark on one row.
 */
using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    /// <summary>
    /// Data access for the payables (public.contaapagar), keyed by grupo, empresa, filial, unidade
    /// and sequencia; those of a freight contract (sequenciapef) are its instalments.
    /// </summary>
    public partial class ContaAPagar : BaseDALFactory
    {
        /// <summary>
        /// The placeholders bind by position, so callers must pass grupo, empresa, filial, unidade
        /// and sequencia as the first five values, in that order.
        /// </summary>
        private const string Chave = "grupo = @p0 AND empresa = @p1 AND filial = @p2 AND unidade = @p3 AND sequencia = @p4";

        public ContaAPagar(PelvivioConnection pConexao) : base(pConexao)
        {
            Schema = "public";
            Tabela = "contaapagar";
        }

        public long SequenciaPEF(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia)
        {
            object sequencia = ExecuteScalar("SELECT sequenciapef FROM contaapagar WHERE " + Chave, pGrupo, pEmpresa, pFilial, pUnidade, pSequencia);
            // A missing row and a null sequenciapef both give 0.
            return sequencia == null || sequencia == System.DBNull.Value ? 0 : System.Convert.ToInt64(sequencia);
        }

        public bool Exists(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia)
        {
            return ExisteOnde(Chave, pGrupo, pEmpresa, pFilial, pUnidade, pSequencia);
        }

        public List<Types.ContaAPagar> ParcelasDoPEF(int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            // Sorted by due date, with sequencia breaking ties between instalments due on the same
            // day.
            return SelectOnde<List<Types.ContaAPagar>>(null, "grupo = @p0 AND empresa = @p1 AND sequenciapef = @p2 ORDER BY dtvencimento, sequencia", pGrupo, pEmpresa, pSequenciaPEF);
        }

        /// <summary>Whether the contract has instalments and all of them were paid.</summary>
        public bool PefPago(int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            // The count(*) > 0 term keeps a contract without instalments from counting as paid,
            // because the SQL false AND null is false. For example, a contract whose three
            // instalments include two paid ones gives false.
            return System.Convert.ToBoolean(ExecuteScalar("SELECT count(*) > 0 AND bool_and(dtpagamento IS NOT NULL) FROM contaapagar WHERE grupo = @p0 AND empresa = @p1 AND sequenciapef = @p2",
                                                          pGrupo, pEmpresa, pSequenciaPEF));
        }

        public void Desmarcar(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia)
        {
            // This clears only the user mark and leaves the row in place, so Marcadas no longer
            // lists it.
            ExecuteNonQuery("UPDATE contaapagar SET usuariomarcacao = NULL WHERE " + Chave, pGrupo, pEmpresa, pFilial, pUnidade, pSequencia);
        }

        /// <summary>The instalments of freight contracts that the user marked to pay.</summary>
        public List<Types.ContaAPagar> Marcadas(int pGrupo, int pEmpresa, int pUsuario)
        {
            return SelectOnde<List<Types.ContaAPagar>>(null, "grupo = @p0 AND empresa = @p1 AND usuariomarcacao = @p2 AND sequenciapef IS NOT NULL ORDER BY sequencia", pGrupo, pEmpresa, pUsuario);
        }

        /// <summary>The sequences of the unit's instalments in processing at their administrator (situacaopefinterno 2).</summary>
        public List<long> EmProcessamento(int pGrupo, int pEmpresa, int pFilial, int pUnidade)
        {
            List<long> sequencias = new List<long>();
            // Only the sequencia column is requested, since the loop reads nothing else.
            foreach (Types.ContaAPagar parcela in SelectOnde<List<Types.ContaAPagar>>(new[] { "sequencia" },
                "grupo = @p0 AND empresa = @p1 AND filial = @p2 AND unidade = @p3 AND sequenciapef IS NOT NULL AND situacaopefinterno = 2 ORDER BY sequencia", pGrupo, pEmpresa, pFilial, pUnidade))
                sequencias.Add(parcela.Sequencia);
            return sequencias;
        }
    }
}
