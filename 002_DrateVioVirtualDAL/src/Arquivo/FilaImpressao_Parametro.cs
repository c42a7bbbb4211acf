/*
 * Reads the parameters stored for documents in the print queue. Lookup by id builds one int8
 * equality condition for the inherited Select. The list query filters on both the queue id and the
 * document id. Asking this class for a new sequence number always throws.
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
	public class FilaImpressao_Parametro : BaseDALFactory
	{
		#region Declaraç§es

		#endregion Declaraç§es

		#region Construtor
		public FilaImpressao_Parametro(PelvivioConnection pConexao) : base(pConexao)
		{
			this.Schema = "arquivo";
			this.Tabela = "filaimpressao_parametro";
		}
		#endregion Construtor

		#region Métodos para a Classe FilaImpressao_Parametro

		public DrateVio.Virtual.Types.Arquivo.FilaImpressao_Parametro Select(long pid, params string[] pCamposCarregar)
		{
			StringBuilder sbWhere = new StringBuilder();
			sbWhere.AppendLine(Where.Format("id", "int8", OperadorRelacional.Igual, pid));

			// Null, from the single-argument overload, or empty both use the overload without a
			// field list.
			if (pCamposCarregar != null && pCamposCarregar.Length > 0)
			{
				return this.Select<DrateVio.Virtual.Types.Arquivo.FilaImpressao_Parametro>(sbWhere.ToString(), pCamposCarregar);
			}
			else
			{
				return this.Select<DrateVio.Virtual.Types.Arquivo.FilaImpressao_Parametro>(sbWhere.ToString());
			}
		}

		public DrateVio.Virtual.Types.Arquivo.FilaImpressao_Parametro Select(long pid)
		{
			// The null literal reaches the other overload as a null params array.
			return this.Select(pid, null);
		}

        public long GeraSequencia()
        {
            // Always throws, whatever the state, so no caller can get an id from this method.
            throw new NotImplementedException("Não foi possivel gerar a sequência da tabela \"arquivo.filaimpressao_parametro\": Tabela inexistente");
        }

		/// <summary>
		/// The parameters stored for one document of a print queue, in the order they were stored.
		/// </summary>
		public System.Collections.Generic.List<DrateVio.Virtual.Types.Arquivo.FilaImpressao_Parametro> SelectByIDFilaImpressaoDocumento(long pIdFilaImpressao, long pIdFilaImpressaoDocumento)
		{
			// Both ids must match, so a document id used with the wrong queue id returns no rows.
			return this.SelectParametrizado<System.Collections.Generic.List<DrateVio.Virtual.Types.Arquivo.FilaImpressao_Parametro>>(
				"SELECT * FROM arquivo.filaimpressao_parametro WHERE idfilaimpressao = @p0 AND idfilaimpressaodocumento = @p1 ORDER BY id",
				pIdFilaImpressao, pIdFilaImpressaoDocumento);
		}

		#endregion
	}
}
