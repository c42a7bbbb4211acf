/*
 * Data access for public.notafiscalsaida_referenciado, whose rows are keyed by grupo, empresa,
 * filial, unidade, cnpjcpfcodigoemissor, diferenciadornumero, serie, numero and sequencia. A
 * single row is read through the inherited Select with a WHERE built by Where.Format, and new
 * sequencia values come from fnc_sequence. An eight-key overload drops sequencia to fetch every
 * row sharing the other keys. It writes its own literal SQL, reads the result through a Devart
 * PgSqlDataReader and maps each column by hand onto the Types object.
 */
using System;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.DAL.ComandoSql;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.DAL.BancoDados;
using Devart.Data.PostgreSql;

using System.Collections.Generic;

namespace  DrateVio.Virtual.DAL
{
	public class NotaFiscalSaida_Referenciado : BaseDALFactory
	{
		public NotaFiscalSaida_Referenciado(PelvivioConnection pConexao): base(pConexao)
		{
            Schema = "public";
			Tabela = "notafiscalsaida_referenciado";
		}
		
		/// <summary>
		/// All nine key columns are joined with AND, the emitter compared as varchar and the rest
		/// as int4; with a non-empty pCamposCarregar only those columns are loaded.
		/// </summary>
		public DrateVio.Virtual.Types.NotaFiscalSaida_Referenciado Select(System.Int32 pGrupo, System.Int32 pEmpresa, System.Int32 pFilial, System.Int32 pUnidade, System.String pCnpjCpfCodigoEmissor, System.Int32 pDiferenciadorNumero, System.Int32 pSerie, System.Int32 pNumero, System.Int32 pSequencia, params string[] pCamposCarregar)
		{
            
  
			System.Text.StringBuilder comandosql = new System.Text.StringBuilder();
            
			comandosql.AppendLine(Where.Format("grupo", "int4", OperadorRelacional.Igual, pGrupo));
			comandosql.AppendLine(Where.Format("empresa", "int4", OperadorRelacional.Igual, pEmpresa, OperadorLogico.AND));
			comandosql.AppendLine(Where.Format("filial", "int4", OperadorRelacional.Igual, pFilial, OperadorLogico.AND));
			comandosql.AppendLine(Where.Format("unidade", "int4", OperadorRelacional.Igual, pUnidade, OperadorLogico.AND));
			comandosql.AppendLine(Where.Format("cnpjcpfcodigoemissor", "varchar", OperadorRelacional.Igual, pCnpjCpfCodigoEmissor, OperadorLogico.AND));
			comandosql.AppendLine(Where.Format("diferenciadornumero", "int4", OperadorRelacional.Igual, pDiferenciadorNumero, OperadorLogico.AND));
			comandosql.AppendLine(Where.Format("serie", "int4", OperadorRelacional.Igual, pSerie, OperadorLogico.AND));
			comandosql.AppendLine(Where.Format("numero", "int4", OperadorRelacional.Igual, pNumero, OperadorLogico.AND));
			comandosql.AppendLine(Where.Format("sequencia", "int4", OperadorRelacional.Igual, pSequencia, OperadorLogico.AND));

			if(pCamposCarregar != null && pCamposCarregar.Length > 0)
            {
                return base.Select<DrateVio.Virtual.Types.NotaFiscalSaida_Referenciado>(comandosql.ToString(), pCamposCarregar);
            }
            else
            {
			    return base.Select<DrateVio.Virtual.Types.NotaFiscalSaida_Referenciado>(comandosql.ToString());
            }
		}
		
		public new DrateVio.Virtual.Types.NotaFiscalSaida_Referenciado Select(System.Int32 pGrupo, System.Int32 pEmpresa, System.Int32 pFilial, System.Int32 pUnidade, System.String pCnpjCpfCodigoEmissor, System.Int32 pDiferenciadorNumero, System.Int32 pSerie, System.Int32 pNumero, System.Int32 pSequencia)   
      	{
            // A null params array takes the full-row branch. Overload resolution tells this method
            // apart from the list-returning Select only by the trailing int sequencia.
            return Select(pGrupo, pEmpresa, pFilial, pUnidade, pCnpjCpfCodigoEmissor, pDiferenciadorNumero, pSerie, pNumero, pSequencia, null);
        }
		
		public long GeraSequencia()
		{
	
			string pComandoSql = "SELECT fnc_sequence('notafiscalsaida_referenciado',NULL,NULL,NULL,NULL,NULL,NULL)";

            // Convert.ToInt64 accepts any numeric scalar type the function returns.
            return System.Convert.ToInt64(ExecuteScalar(pComandoSql));
		}

        /// <summary>
        /// Returns every row sharing the first eight key columns, ordered by sequencia ascending.
        /// It returns null rather than an empty list when no row matches, so callers must check for
        /// null before iterating.
        /// </summary>
        public List<DrateVio.Virtual.Types.NotaFiscalSaida_Referenciado> Select(System.Int32 pGrupo, System.Int32 pEmpresa, System.Int32 pFilial, 
            System.Int32 pUnidade, System.String pCnpjCpfCodigoEmissor, System.Int32 pDiferenciadorNumero, System.Int32 pSerie, System.Int32 pNumero)
        {
            System.Collections.Generic.List<DrateVio.Virtual.Types.NotaFiscalSaida_Referenciado> appData = null;

            System.Text.StringBuilder comandosql = new System.Text.StringBuilder();

            // This column list must stay in step with the object initializer below. The reader is
            // indexed by column name, so order does not matter, but every column read there must
            // be selected here for the lookup to find it.
            comandosql.Append("SELECT ");
            comandosql.Append(" notafiscalsaida_referenciado.grupo, ");
            comandosql.Append(" notafiscalsaida_referenciado.empresa, ");
            comandosql.Append(" notafiscalsaida_referenciado.filial, ");
            comandosql.Append(" notafiscalsaida_referenciado.unidade, ");
            comandosql.Append(" notafiscalsaida_referenciado.cnpjcpfcodigoemissor, ");
            comandosql.Append(" notafiscalsaida_referenciado.diferenciadornumero, ");
            comandosql.Append(" notafiscalsaida_referenciado.serie, ");
            comandosql.Append(" notafiscalsaida_referenciado.numero, ");
            comandosql.Append(" notafiscalsaida_referenciado.sequencia, ");
            comandosql.Append(" notafiscalsaida_referenciado.tipo, ");
            comandosql.Append(" notafiscalsaida_referenciado.modeloreferenciado, ");
            comandosql.Append(" notafiscalsaida_referenciado.cnpjcpfcodigoemitentereferenciado, ");
            comandosql.Append(" notafiscalsaida_referenciado.vinculoemitentereferenciado, ");
            comandosql.Append(" notafiscalsaida_referenciado.dtemissaoreferenciado, ");
            comandosql.Append(" notafiscalsaida_referenciado.seriereferenciado, ");
            comandosql.Append(" notafiscalsaida_referenciado.numeroreferenciado, ");
            comandosql.Append(" notafiscalsaida_referenciado.numerocoo, ");
            comandosql.Append(" notafiscalsaida_referenciado.chaveacesso, ");
            comandosql.Append(" notafiscalsaida_referenciado.tipoinclusao, ");
            comandosql.Append(" notafiscalsaida_referenciado.dtinc, ");
            comandosql.Append(" notafiscalsaida_referenciado.dtalt ");
            // The table name carries no schema, so PostgreSQL resolves it through the session's
            // search path.
            comandosql.Append("FROM notafiscalsaida_referenciado ");

            // Key values are formatted straight into the SQL text; the ints need no quoting.
            comandosql.AppendFormat("WHERE notafiscalsaida_referenciado.grupo = {0} ", pGrupo);
            comandosql.AppendFormat("AND notafiscalsaida_referenciado.empresa = {0} ", pEmpresa);
            comandosql.AppendFormat("AND notafiscalsaida_referenciado.filial = {0} ", pFilial);
            comandosql.AppendFormat("AND notafiscalsaida_referenciado.unidade = {0} ", pUnidade);
            // The emitter is wrapped in single quotes with each embedded quote doubled, so O'B
            // becomes 'O''B'. A null emitter is formatted as an empty string, so the condition
            // becomes = '' and matches empty values, not NULL ones.
            comandosql.AppendFormat("AND notafiscalsaida_referenciado.cnpjcpfcodigoemissor = '{0}' ", pCnpjCpfCodigoEmissor == null ? null : pCnpjCpfCodigoEmissor.Replace("'", "''"));
            comandosql.AppendFormat("AND notafiscalsaida_referenciado.diferenciadornumero = {0} ", pDiferenciadorNumero);
            comandosql.AppendFormat("AND notafiscalsaida_referenciado.serie = {0} ", pSerie);
            comandosql.AppendFormat("AND notafiscalsaida_referenciado.numero = {0} ", pNumero);

            // Ascending sequencia means list index follows sequencia order.
            comandosql.Append("ORDER BY notafiscalsaida_referenciado.sequencia ASC ");

            try
            {
                // The using statement covers the whole while loop, so the reader is disposed after
                // the last row is read or when mapping throws.
                using (var reader = Generico.SelectByQueryString<PgSqlDataReader>(this.PelvivioConection, psql: comandosql.ToString()))
                while (reader.Read())
                {
                    // The list is created lazily on the first row, which is what makes the method
                    // return null when the query yields nothing.
                    if (appData == null)
                    {
                        appData = new List<DrateVio.Virtual.Types.NotaFiscalSaida_Referenciado>();
                    }
                    var item = new DrateVio.Virtual.Types.NotaFiscalSaida_Referenciado
                    {
                        Grupo = Cast.ToInt32(reader["grupo"]),
                        Empresa = Cast.ToInt32(reader["empresa"]),
                        Filial = Cast.ToInt32(reader["filial"]),
                        Unidade = Cast.ToInt32(reader["unidade"]),
                        CnpjCpfCodigoEmissor = Cast.ToString(reader["cnpjcpfcodigoemissor"]),
                        DiferenciadorNumero = Cast.ToInt32(reader["diferenciadornumero"]),
                        Serie = Cast.ToInt32(reader["serie"]),
                        Numero = Cast.ToInt32(reader["numero"]),
                        Sequencia = Cast.ToInt32(reader["sequencia"]),
                        Tipo = Cast.ToInt32(reader["tipo"]),
                        ModeloReferenciado = Cast.ToString(reader["modeloreferenciado"]),
                        CnpjCpfCodigoEmitenteReferenciado = Cast.ToString(reader["cnpjcpfcodigoemitentereferenciado"]),
                        VinculoEmitenteReferenciado = Cast.ToInt32(reader["vinculoemitentereferenciado"]),
                        DtEmissaoReferenciado = Cast.ToDateTime(reader["dtemissaoreferenciado"]),
                        SerieReferenciado = Cast.ToString(reader["seriereferenciado"]),
                        NumeroReferenciado = Cast.ToInt32(reader["numeroreferenciado"]),
                        Numerocoo = Cast.ToInt32(reader["numerocoo"]),
                        ChaveAcesso = Cast.ToString(reader["chaveacesso"]),
                        TipoInclusao = Cast.ToInt32(reader["tipoinclusao"]),
                        DtInc = Cast.ToDateTime(reader["dtinc"]),
                        DtAlt = Cast.ToDateTime(reader["dtalt"])
                    };

                    appData.Add(item);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return appData;
        }

	}
}
