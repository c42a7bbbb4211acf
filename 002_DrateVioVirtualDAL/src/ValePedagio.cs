/*
 * Handles ValePedagio rows, each identified by six integers: grupo, empresa, filial, unidade,
 * diferenciadorsequencia and sequencia. The lookups and the update build the same six-part AND
 * condition, either as Where.Format lines or with a WhereCollection. Two more methods read
 * empresa_parametro for tipodocumento 76. One resolves a default administradora code through a
 * second query on cadastro_vinculo_parametro. The other reads the automatic-release flag.
 */
using System;
using System.Data.Common;
using System.Text;
using DrateVio.Virtual.DAL.BancoDados;
using DrateVio.Virtual.DAL.ComandoSql;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    public class ValePedagio : BaseDALFactory
    {
        public ValePedagio(PelvivioConnection pConexao) : base(pConexao)
        {
            Schema = "public";
            Tabela = "ValePedagio";
        }

        /// <summary>
        /// The key conditions are chained with AND in key order. The first has no logical operator
        /// because it opens the condition text.
        /// </summary>
        public Types.ValePedagio Select(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, 
            int pSequencia, params string[] pCamposCarregar)
        {
            var where = new StringBuilder();
            where.AppendLine(Where.Format("grupo", "int4", OperadorRelacional.Igual, pGrupo));
            where.AppendLine(Where.Format("empresa", "int4", OperadorRelacional.Igual, pEmpresa, OperadorLogico.AND));
            where.AppendLine(Where.Format("filial", "int4", OperadorRelacional.Igual, pFilial, OperadorLogico.AND));
            where.AppendLine(Where.Format("unidade", "int4", OperadorRelacional.Igual, pUnidade, OperadorLogico.AND));
            where.AppendLine(Where.Format("diferenciadorsequencia", "int4", OperadorRelacional.Igual, pDiferenciadorSequencia, OperadorLogico.AND));
            where.AppendLine(Where.Format("sequencia", "int4", OperadorRelacional.Igual, pSequencia, OperadorLogico.AND));
            // A null or empty pCamposCarregar uses the base Select without a field list.
            if (pCamposCarregar != null && pCamposCarregar.Length > 0)
                return base.Select<Types.ValePedagio>(where.ToString(), pCamposCarregar);

            return base.Select<Types.ValePedagio>(where.ToString());
        }

        public Types.ValePedagio Select(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, 
            int pSequencia)
        {
            // Passing null sets the params array itself to null, which the overload above treats
            // as no field list.
            return Select(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia, null);
        }
        public long GeraSequencia()
        {            
            // Every call throws, and no sequence query is issued for this table.
            throw new NotImplementedException("Não foi possivel gerar a sequência da tabela \"ValePedagio\": Sem sequencia");
        }

        /// <summary>
        /// Loads only the columns listed in campos for the row with this six-part key. Column names
        /// are passed exactly as written, including the capitalised Veiculo.
        /// </summary>
        public Types.ValePedagio PegarDadosIntegracaoGPSPamcary(int pGrupo, int pEmpresa, int pFilial, int pUnidade,
            int pDiferenciadorSequencia, int pSequencia)
        {
            var where = new WhereCollection();
            where.Add("grupo", "int", OperadorRelacional.Igual, pGrupo);
            where.Add("empresa", "int", OperadorRelacional.Igual, pEmpresa, OperadorLogico.AND);
            where.Add("filial", "int", OperadorRelacional.Igual, pFilial, OperadorLogico.AND);
            where.Add("unidade", "int", OperadorRelacional.Igual, pUnidade, OperadorLogico.AND);
            where.Add("diferenciadorsequencia", "int", OperadorRelacional.Igual, pDiferenciadorSequencia, OperadorLogico.AND);
            where.Add("sequencia", "int", OperadorRelacional.Igual, pSequencia, OperadorLogico.AND);

            var campos = new[]
                             {
                                 "grupo", "empresa", "filial", "unidade",
                                 "diferenciadorsequencia", "sequencia", "valorcartao",
                                 "numerocartaoparte1", "numerocartaoparte2", 
                                 "numerocartaoparte3", "numerocartaoparte4", "numerocartao",
                                 "Veiculo", "carreta1", "carreta2", "carreta3", "dtemissao",
                                 "idviagemadministradora", "idviageminterno", "paisorigem",
                                 "uforigem", "cidadeorigem", "paisdestino", "ufdestino",
                                 "cidadedestino", "trajeto", "formapagamento", "numerotag",
                                 "idavolta", "caminho", "solucao"                                 
                             };

            return base.Select<Types.ValePedagio>(where.ToString(), campos);
        }

        public void AtualizarIDAdministradora(int pGrupo, int pEmpresa, int pFilial, int pUnidade,
            int pDiferenciadorSequencia, int pSequencia, string pIdAdministradora)
        {
            var where = new WhereCollection();
            where.Add("grupo", "int", OperadorRelacional.Igual, pGrupo);
            where.Add("empresa", "int", OperadorRelacional.Igual, pEmpresa, OperadorLogico.AND);
            where.Add("filial", "int", OperadorRelacional.Igual, pFilial, OperadorLogico.AND);
            where.Add("unidade", "int", OperadorRelacional.Igual, pUnidade, OperadorLogico.AND);
            where.Add("diferenciadorsequencia", "int", OperadorRelacional.Igual, pDiferenciadorSequencia, OperadorLogico.AND);
            where.Add("sequencia", "int", OperadorRelacional.Igual, pSequencia, OperadorLogico.AND);

            // A null id is written as SQL NULL. Otherwise single quotes are doubled before the
            // value is wrapped in quotes, so ab'c becomes 'ab''c'.
            var idAdministradora = pIdAdministradora == null
                                       ? "NULL"
                                       : "'" + pIdAdministradora.Replace("'", "''") + "'";
            var query = string.Format("UPDATE valepedagio SET idviagemadministradora = {0} WHERE {1};",
                                      idAdministradora, where.ToString());
            // If no row matches the key, the UPDATE simply changes nothing.
            ExecuteNonQuery(query);
        }

        /// <summary>
        /// Returns 0 unless the empresa_parametro row exists and both of its columns are non-null.
        /// In that case the code is read from cadastro_vinculo_parametro.
        /// </summary>
        public int CodigoAdministradoraPadrao(int pGrupo, int pEmpresa)
        {
            var codigoAdmin = 0;

            var where = new WhereCollection();
            where.Add("grupo", "int", OperadorRelacional.Igual, pGrupo);
            where.Add("empresa", "int", OperadorRelacional.Igual, pEmpresa, OperadorLogico.AND);
            where.Add("tipodocumento", "int", OperadorRelacional.Igual, 76, OperadorLogico.AND);

            var query =
                "SELECT cnpjcpfcodigoadministradoraintegracaopadrao, vinculoadministradoraintegracaopadrao FROM empresa_parametro WHERE " +
                where.ToString();
            using (var rd = Generico.SelectByQueryString<DbDataReader>(PelvivioConection, query))
            {
                if (rd.Read() && 
                    !Convert.IsDBNull(rd["cnpjcpfcodigoadministradoraintegracaopadrao"])
                    && !Convert.IsDBNull(rd["vinculoadministradoraintegracaopadrao"]))
                {
                    // Both values are copied out of the reader before CloseConnection, because the
                    // second query runs afterwards and the reader is not used again.
                    var vinculo = Cast.ToInt32(rd["vinculoadministradoraintegracaopadrao"]);
                    var cnpj = Cast.ToString(rd["cnpjcpfcodigoadministradoraintegracaopadrao"]);
                    Generico.CloseConnection();

                    where.Clear();
                    where.Add("grupo", "int", OperadorRelacional.Igual, pGrupo);
                    where.Add("empresa", "int", OperadorRelacional.Igual, pEmpresa, OperadorLogico.AND);
                    where.Add("cnpjcpfcodigo", "varchar", OperadorRelacional.Igual, cnpj, OperadorLogico.AND);
                    where.Add("vinculo", "int", OperadorRelacional.Igual, vinculo, OperadorLogico.AND);

                    // The WhereCollection has just been cleared and refilled with grupo, empresa
                    // and the cnpj and vinculo pair read above, so the lookup targets the link row
                    // of the same company.
                    var sqlCommand = new StringBuilder();
                    sqlCommand.AppendLine("SELECT codigoadministradoravalepedagio");
                    sqlCommand.AppendLine("FROM cadastro_vinculo_parametro");
                    sqlCommand.AppendFormat("WHERE {0};", where.ToString());

                    // The scalar is converted with Cast.ToInt32 and replaces the 0 default.
                    codigoAdmin = Cast.ToInt32(Generico.ExecuteScalar(PelvivioConection, sqlCommand.ToString()));
                }
            }
            
            return codigoAdmin;
        }

        /// <summary>
        /// Returns true only when liberarvalepedagioautomaticamente converts to exactly 1. A value
        /// of 0, 2 or anything else gives false.
        /// </summary>
        public bool LiberarAutomaticamente(int pGrupo, int pEmpresa)
        {
            var where = new WhereCollection();
            where.Add("grupo", "int", OperadorRelacional.Igual, pGrupo);
            where.Add("empresa", "int", OperadorRelacional.Igual, pEmpresa, OperadorLogico.AND);
            where.Add("tipodocumento", "int", OperadorRelacional.Igual, 76, OperadorLogico.AND);

            var query = "SELECT liberarvalepedagioautomaticamente FROM empresa_parametro WHERE " + where.ToString();
            return Cast.ToInt32(ExecuteScalar(query)) == 1;
        }
    }
}
