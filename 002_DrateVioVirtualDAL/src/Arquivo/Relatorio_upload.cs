using System.Text;
using Devart.Data.PostgreSql;
using System.Data;
using DrateVio.Virtual.DAL.ComandoSql;
using DrateVio.Virtual.DAL.BancoDados;
using DrateVio.Virtual.OpenAccess;


namespace DrateVio.Virtual.DAL.Arquivo
{
	public class Relatorio_upload : BaseDALFactory
	{
		#region Declaraç§es

		#endregion Declaraç§es

		#region Construtor
		public Relatorio_upload(PelvivioConnection pConexao) : base(pConexao)
		{
			this.Schema = "arquivo";
			this.Tabela = "relatorio_upload";
		}
		#endregion Construtor

		#region Métodos para a Classe Relatorio_upload

		/// <summary>
		/// Loads one upload record by its int8 id; fields are limited only when a non-empty list is
		/// given.
		/// </summary>
		public DrateVio.Virtual.Types.Arquivo.Relatorio_upload Select(long pid, params string[] pCamposCarregar)
		{
			StringBuilder sbWhere = new StringBuilder();
			sbWhere.AppendLine(Where.Format("id", "int8", OperadorRelacional.Igual, pid));

			if (pCamposCarregar != null && pCamposCarregar.Length > 0)
			{
				return this.Select<DrateVio.Virtual.Types.Arquivo.Relatorio_upload>(sbWhere.ToString(), pCamposCarregar);
			}
			else
			{
				return this.Select<DrateVio.Virtual.Types.Arquivo.Relatorio_upload>(sbWhere.ToString());
			}
		}

		/// <summary>
		/// Null is taken as a null params array, so every column is loaded.
		/// </summary>
		public DrateVio.Virtual.Types.Arquivo.Relatorio_upload Select(long pid)
		{
			return this.Select(pid, null);
		}

		/// <summary>
		/// The file of a report (by the report's id): its upload marked active (ativo = 1), else
		/// its latest upload; a new entity with HasRow false when it has none.
		/// </summary>
		public DrateVio.Virtual.Types.Arquivo.Relatorio_upload SelectByID(long pIdRelatorio)
		{
			return this.SelectParametrizado<DrateVio.Virtual.Types.Arquivo.Relatorio_upload>(
				"SELECT * FROM arquivo.relatorio_upload WHERE idrelatorio = @p0 ORDER BY ativo, sequencia DESC LIMIT 1",
				pIdRelatorio);
		}

		/// <summary>
		/// The upload whose description is the file name, of the access type asked for (1 private,
		/// 2 public): the active one, else the latest.
		/// </summary>
		public DrateVio.Virtual.Types.Arquivo.Relatorio_upload SelectByDescription(int pTipoAcesso, string pNomeArquivo)
		{
			return this.SelectParametrizado<DrateVio.Virtual.Types.Arquivo.Relatorio_upload>(
				"SELECT * FROM arquivo.relatorio_upload WHERE upper(descricao) = upper(@p0) AND tipoacesso = @p1 ORDER BY ativo, sequencia DESC LIMIT 1",
				pNomeArquivo, pTipoAcesso);
		}

		#endregion
	}
}
