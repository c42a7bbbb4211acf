/*
 * Data access for public.gerenciamentorisco_xml, whose rows are keyed by an int8 sequencia plus an
 * int4 operacao. A select loads the whole row or only named columns, and fnc_sequence supplies new
 * sequencia values.
 */
using System;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.DAL.ComandoSql;
using DrateVio.Virtual.Types;


namespace  DrateVio.Virtual.DAL
{
	public class GerenciamentoRisco_Xml : BaseDALFactory
	{
		public GerenciamentoRisco_Xml(PelvivioConnection pConexao) : base(pConexao)
		{
            Schema = "public";
			Tabela = "gerenciamentorisco_xml";
		}
		
		/// <summary>
		/// Both keys must match. With a non-empty pCamposCarregar only those columns are loaded;
		/// otherwise the whole row is loaded.
		/// </summary>
		public DrateVio.Virtual.Types.GerenciamentoRisco_Xml Select(System.Int64 pSequencia, System.Int32 pOperacao, params string[] pCamposCarregar)
		{
            
  
			System.Text.StringBuilder comandosql = new System.Text.StringBuilder();
            
			comandosql.AppendLine(Where.Format("sequencia", "int8", OperadorRelacional.Igual, pSequencia));
			comandosql.AppendLine(Where.Format("operacao", "int4", OperadorRelacional.Igual, pOperacao, OperadorLogico.AND));

			if(pCamposCarregar != null && pCamposCarregar.Length > 0)
            {
                return base.Select<DrateVio.Virtual.Types.GerenciamentoRisco_Xml>(comandosql.ToString(), pCamposCarregar);
            }
            else
            {
			    return base.Select<DrateVio.Virtual.Types.GerenciamentoRisco_Xml>(comandosql.ToString());
            }
		}
		
		public new DrateVio.Virtual.Types.GerenciamentoRisco_Xml Select(System.Int64 pSequencia, System.Int32 pOperacao)   
      	{
            // Null binds as the params array itself, so the full-row branch runs.
            return Select(pSequencia, pOperacao, null);
        }
		
		public long GeraSequencia()
		{
	
			string pComandoSql = "SELECT fnc_sequence('gerenciamentorisco_xml',NULL,NULL,NULL,NULL,NULL,NULL)";

            // Converted with Convert.ToInt64 so any numeric scalar type from the function is
            // accepted.
            return System.Convert.ToInt64(ExecuteScalar(pComandoSql));
		}
	}
}
