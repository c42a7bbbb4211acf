/*
 * Reads paper types of the arquivo schema by id and draws new ids from a database sequence
 * function. Unlike the queue tables, the key here is a 32-bit int, so the condition is typed int4.
 * GeraSequencia asks fnc_sequence for the next value under the name tipopapelimpressora and widens
 * the scalar to long.
 */
using System;
using System.Text;
using Devart.Data.PostgreSql;
using System.Data;
using DrateVio.Virtual.DAL.ComandoSql;
using DrateVio.Virtual.DAL.BancoDados;
using DrateVio.Virtual.OpenAccess;


namespace DrateVio.Virtual.DAL.Arquivo
{
	public class TipoPapelImpressora : BaseDALFactory
	{
		#region Declaraç§es

		#endregion Declaraç§es

		#region Construtor
		public TipoPapelImpressora(PelvivioConnection pConexao) : base(pConexao)
		{
			this.Schema = "arquivo";
			this.Tabela = "tipopapelimpressora";
		}
		#endregion Construtor

		#region Métodos para a Classe TipoPapelImpressora

		public DrateVio.Virtual.Types.Arquivo.TipoPapelImpressora Select(int pid, params string[] pCamposCarregar)
		{
			StringBuilder sbWhere = new StringBuilder();
			// The int4 type matches the int key; an int8 cast would still compare but would not
			// mirror the column as the other classes do.
			sbWhere.AppendLine(Where.Format("id", "int4", OperadorRelacional.Igual, pid));

			if (pCamposCarregar != null && pCamposCarregar.Length > 0)
			{
				return this.Select<DrateVio.Virtual.Types.Arquivo.TipoPapelImpressora>(sbWhere.ToString(), pCamposCarregar);
			}
			else
			{
				return this.Select<DrateVio.Virtual.Types.Arquivo.TipoPapelImpressora>(sbWhere.ToString());
			}
		}

		public DrateVio.Virtual.Types.Arquivo.TipoPapelImpressora Select(int pid)
		{
			return this.Select(pid, null);
		}

		public long GeraSequencia()
		{
			string vSql;
			// Only the first argument is given; the six NULLs fill the rest of the function's
			// positional parameters.
			vSql = "SELECT fnc_sequence('tipopapelimpressora',NULL,NULL,NULL,NULL,NULL,NULL)";
			// Convert.ToInt64 accepts whichever integer type the scalar comes back as and widens
			// it to long.
			return Convert.ToInt64(this.ExecuteScalar(vSql));
		}

		#endregion
	}
}
