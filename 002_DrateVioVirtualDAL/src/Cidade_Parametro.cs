/*
 * Data access for the cidade_parametro table; Cidade.PegaCodigoIBGE creates one on the same
 * connection to read a city's codigoibge.
 */
using System.Data.Common;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.DAL.ComandoSql;
using DrateVio.Virtual.DAL.BancoDados;
using DrateVio.Virtual.Types;


namespace  DrateVio.Virtual.DAL
{
	public class Cidade_Parametro : BaseDALFactory
	{
		public Cidade_Parametro(PelvivioConnection pConexao) : base(pConexao)
		{
			Tabela = "cidade_parametro";
		}
		
		/// <summary>
		/// Hides the base Select and finds the row whose pais, uf and nome all equal the arguments,
		/// joined with AND and compared as varchar.
		/// </summary>
		public new DrateVio.Virtual.Types.Cidade_Parametro Select(string pPais, string pUf, string pNome)
		{
            
  
			System.Text.StringBuilder comandosql = new System.Text.StringBuilder();
            
			comandosql.AppendLine(Where.Format("pais", "varchar", OperadorRelacional.Igual, pPais));
			comandosql.AppendLine(Where.Format("uf", "varchar", OperadorRelacional.Igual, pUf, OperadorLogico.AND));
			comandosql.AppendLine(Where.Format("nome", "varchar", OperadorRelacional.Igual, pNome, OperadorLogico.AND));

			return base.Select<DrateVio.Virtual.Types.Cidade_Parametro>(comandosql.ToString());
		}
		
		public long GeraSequencia()
		{
	
			string pComandoSql = "SELECT Sem sequencia";
			
                        return (long)ExecuteScalar(pComandoSql);
		}
		
	}
}
