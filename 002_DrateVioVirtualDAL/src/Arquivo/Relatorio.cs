/*
 * Loads one report row of the arquivo schema by its id. The id becomes an int8 equality condition,
 * and any field names given are passed on to the inherited Select so it can load only those.
 */
using System.Text;
using Devart.Data.PostgreSql;
using System.Data;
using DrateVio.Virtual.DAL.ComandoSql;
using DrateVio.Virtual.DAL.BancoDados;
using DrateVio.Virtual.OpenAccess;


namespace DrateVio.Virtual.DAL.Arquivo
{
	public class Relatorio : BaseDALFactory
	{
		#region Declaraç§es

		#endregion Declaraç§es

		#region Construtor
		public Relatorio(PelvivioConnection pConexao) : base(pConexao)
		{
			this.Schema = "arquivo";
			this.Tabela = "relatorio";
		}
		#endregion Construtor

		#region Métodos para a Classe Relatorio

		public DrateVio.Virtual.Types.Arquivo.Relatorio Select(long pid, params string[] pCamposCarregar)
		{
			StringBuilder sbWhere = new StringBuilder();
			sbWhere.AppendLine(Where.Format("id", "int8", OperadorRelacional.Igual, pid));

			// Null, as passed by Select(long), or an empty array both take the overload without a
			// field list.
			if (pCamposCarregar != null && pCamposCarregar.Length > 0)
			{
				return this.Select<DrateVio.Virtual.Types.Arquivo.Relatorio>(sbWhere.ToString(), pCamposCarregar);
			}
			else
			{
				return this.Select<DrateVio.Virtual.Types.Arquivo.Relatorio>(sbWhere.ToString());
			}
		}

		public DrateVio.Virtual.Types.Arquivo.Relatorio Select(long pid)
		{
			return this.Select(pid, null);
		}

		#endregion
	}
}
