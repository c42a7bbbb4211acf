/*
 * Data access for public.gerenciamentorisco, whose rows are read by their int8 sequencia key,
 * either whole or limited to chosen columns. New keys come from the fnc_sequence database
 * function. Two further database functions return the selected record and its list of deliveries,
 * which Generico.SelectByQueryString maps onto result types.
 */
using System;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.DAL.ComandoSql;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.SolriRa;
using System.Collections.Generic;

namespace  DrateVio.Virtual.DAL
{
	public class GerenciamentoRisco : BaseDALFactory
	{
		public GerenciamentoRisco(PelvivioConnection pConexao) : base(pConexao)
		{
            Schema = "public";
			Tabela = "gerenciamentorisco";
		}
		
		/// <summary>
		/// A non-empty pCamposCarregar restricts the load to those columns; null or an empty array
		/// loads the whole row.
		/// </summary>
		public DrateVio.Virtual.Types.GerenciamentoRisco Select(System.Int64 pSequencia, params string[] pCamposCarregar)
		{
            
  
			System.Text.StringBuilder comandosql = new System.Text.StringBuilder();
            
			comandosql.AppendLine(Where.Format("sequencia", "int8", OperadorRelacional.Igual, pSequencia));

			if(pCamposCarregar != null && pCamposCarregar.Length > 0)
            {
                return base.Select<DrateVio.Virtual.Types.GerenciamentoRisco>(comandosql.ToString(), pCamposCarregar);
            }
            else
            {
			    return base.Select<DrateVio.Virtual.Types.GerenciamentoRisco>(comandosql.ToString());
            }
		}
		
		public new DrateVio.Virtual.Types.GerenciamentoRisco Select(System.Int64 pSequencia)   
      	{
            // A literal null binds as the params array itself rather than as a one-element array,
            // so the full-row branch is taken.
            return Select(pSequencia, null);
        }
		
		public long GeraSequencia()
		{
	
			string pComandoSql = "SELECT fnc_sequence('gerenciamentorisco',NULL,NULL,NULL,NULL,NULL,NULL)";

            // Convert.ToInt64 accepts whatever numeric type the function returns, where an
            // unboxing cast to long would need exactly a long.
            return System.Convert.ToInt64(ExecuteScalar(pComandoSql));
		}

        /// <summary>
        /// função que retorna os dados do gerenciamento de risco selecionada
        /// </summary>
        public GerenciamentoRiscoSelectRetorno SelectGerenciamentoRisco(long pSequencia)
        {
            // The single bigint argument is rendered by ArgumentBuilder and spliced into the
            // function call text.
            var pArgumentos = new ArgumentBuilder();
            
            pArgumentos.Append("bigint", pSequencia);

            string pSql = "SELECT * FROM fnc_gerenciamentorisco_select(" + pArgumentos.ToString() + ")";

            return Generico.SelectByQueryString<GerenciamentoRiscoSelectRetorno>(this.PelvivioConection, psql: pSql);
        }

        /// <summary>
        /// função que retorna os dados das entregas do gerenciamento de risco selecionada
        /// </summary>
        public List<GerenciamentoRiscoSelectEntregasRetorno> SelectGerenciamentoRiscoEntregas(long pSequencia)
        {
            var pArgumentos = new ArgumentBuilder();

            pArgumentos.Append("bigint", pSequencia);

            string pSql = "SELECT * FROM fnc_gerenciamentorisco_select_entregas(" + pArgumentos.ToString() + ")";

            // The generic type argument asks SelectByQueryString for a list, one element per row
            // returned by the function.
            return Generico.SelectByQueryString<List<GerenciamentoRiscoSelectEntregasRetorno>>(this.PelvivioConection, psql: pSql);
        }
	}
}
