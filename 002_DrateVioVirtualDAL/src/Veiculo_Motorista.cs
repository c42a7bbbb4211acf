/*
 * Reads veiculo_motorista rows that link a plate to a cnpjcpfcodigo within a grupo, empresa and
 * vinculo. It also finds the default active plate for a given cnpjcpfcodigo.
 */
using System;
using System.Text;
using DrateVio.Virtual.DAL.ComandoSql;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    public class Veiculo_Motorista : BaseDALFactory
    {
        public Veiculo_Motorista(PelvivioConnection pConexao) : base(pConexao)
        {
            Tabela = "veiculo_motorista";
        }

        /// <summary>
        /// The five key conditions are joined with AND in the order veiculo, grupo, empresa,
        /// cnpjcpfcodigo, vinculo.
        /// </summary>
        public Types.Veiculo_Motorista Select(string pVeiculo, int pGrupo, int pEmpresa, string pCnpjCpfCodigo,
            int pVinculo, string[] pCamposCarregar)
        {
            var where = new StringBuilder();
            where.AppendLine(Where.Format("veiculo", "varchar", OperadorRelacional.Igual, pVeiculo));
            where.AppendLine(Where.Format("grupo", "int4", OperadorRelacional.Igual, pGrupo, OperadorLogico.AND));
            where.AppendLine(Where.Format("empresa", "int4", OperadorRelacional.Igual, pEmpresa, OperadorLogico.AND));
            where.AppendLine(Where.Format("cnpjcpfcodigo", "varchar", OperadorRelacional.Igual, pCnpjCpfCodigo, OperadorLogico.AND));
            where.AppendLine(Where.Format("vinculo", "int4", OperadorRelacional.Igual, pVinculo, OperadorLogico.AND));
            // A null or empty field list falls back to the base Select without a field list.
            if (pCamposCarregar != null && pCamposCarregar.Length > 0)
                return base.Select<Types.Veiculo_Motorista>(where.ToString(), pCamposCarregar);

            return base.Select<Types.Veiculo_Motorista>(where.ToString());
        }

        public Types.Veiculo_Motorista Select(string pVeiculo, int pGrupo, int pEmpresa, string pCnpjCpfCodigo, int pVinculo)
        {
            return Select(pVeiculo, pGrupo, pEmpresa, pCnpjCpfCodigo, pVinculo, null);
        }

        public long GeraSequencia()
        {
            const string query = "SELECT Sem sequencia";
            return (long)ExecuteScalar(query);
            
        }


/// <summary>
/// Returns the plate of an active row (ativoinativo = 1) flagged padrao = 1 for the given grupo,
/// empresa and cnpjcpfcodigo.
/// </summary>
public string BuscaVeiculoPorMotorista(int pGrupo, int pEmpresa, string pMotorista)
{
  System.Text.StringBuilder select = new System.Text.StringBuilder();

  select.AppendLine("SELECT ");
  select.AppendLine("  veiculo ");
  select.AppendLine("FROM veiculo_motorista ");
  select.AppendLine("WHERE ");
  select.AppendLine("ativoinativo = 1 ");
  // A null pMotorista becomes an empty string, and single quotes are doubled before the value is
  // placed inside quotes. LIMIT 1 without ORDER BY returns any one match when several rows
  // qualify.
  select.AppendFormat(" AND grupo = {0} AND padrao = 1 AND empresa = {1} AND cnpjcpfcodigo = '{2}' LIMIT 1 ", pGrupo, pEmpresa, (pMotorista ?? string.Empty).Replace("'", "''"));

  // A null or DBNull scalar becomes an empty string.
  return Convert.ToString(ExecuteScalar(select.ToString()));
}

    }
}
