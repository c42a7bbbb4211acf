/*
 * Reads and updates rows of the arquivo print queue of documents. Lookup by id builds one equality
 * condition and hands it to the inherited Select. The other reads and writes go through database
 * functions or a parameterized query. The two writes send the document's identifying fields, plus
 * a situation or a log message, as an ArgumentBuilder list in which each value is formatted and
 * suffixed with its SQL cast.
 */
using System.Collections.Generic;
using System.Text;
using Devart.Data.PostgreSql;
using System.Data;
using DrateVio.Virtual.DAL.ComandoSql;
using DrateVio.Virtual.DAL.BancoDados;
using DrateVio.Virtual.OpenAccess;


namespace DrateVio.Virtual.DAL.Arquivo
{
	public class FilaImpressao_Documento : BaseDALFactory
	{
		#region Declaraç§es

		#endregion Declaraç§es

		#region Construtor
		public FilaImpressao_Documento(PelvivioConnection pConexao) : base(pConexao)
		{
			this.Schema = "arquivo";
			this.Tabela = "filaimpressao_documento";
		}
		#endregion Construtor

		#region Métodos para a Classe FilaImpressao_Documento

		/// <summary>
		/// Builds the single condition id = pid typed as int8, then picks the Select overload by
		/// whether any field names were given.
		/// </summary>
		public DrateVio.Virtual.Types.Arquivo.FilaImpressao_Documento Select(long pid, params string[] pCamposCarregar)
		{
			StringBuilder sbWhere = new StringBuilder();
			sbWhere.AppendLine(Where.Format("id", "int8", OperadorRelacional.Igual, pid));

			// A null array, as passed by the single-argument overload, and an empty array both
			// fall to the overload without a field list.
			if (pCamposCarregar != null && pCamposCarregar.Length > 0)
			{
				return this.Select<DrateVio.Virtual.Types.Arquivo.FilaImpressao_Documento>(sbWhere.ToString(), pCamposCarregar);
			}
			else
			{
				return this.Select<DrateVio.Virtual.Types.Arquivo.FilaImpressao_Documento>(sbWhere.ToString());
			}
		}

		public DrateVio.Virtual.Types.Arquivo.FilaImpressao_Documento Select(long pid)
		{
			// The null literal binds to the params parameter in normal form, so pCamposCarregar
			// arrives as a null array rather than as an array holding one null.
			return this.Select(pid, null);
		}

		public List<DrateVio.Virtual.Types.Arquivo.FilaImpressao_Documento> SelectDocumentoImpressao(string pcNomeServico)
		{
			var argBuilder = new ArgumentBuilder();
			argBuilder.Append("varchar", pcNomeServico);
			// The function receives only the service name, cast to varchar, and the result set is
			// mapped into a list of queue entries.
			string vSql = "SELECT * FROM arquivo.fnc_filaimpressao_buscadocumentoporservico(" + argBuilder.ToString() + ")";

			// retorna o objeto convertido
			return Generico.SelectByQueryString<List<DrateVio.Virtual.Types.Arquivo.FilaImpressao_Documento>>(this.PelvivioConection, vSql);
		}

		/// <summary>
		/// The generic entries (no automatic sequence) of a unit still to print, queued from
		/// pApartirDe on, oldest first.
		/// </summary>
		public List<DrateVio.Virtual.Types.Arquivo.FilaImpressao_Documento> SelectNaoImpresso(int pGrupo, int pEmpresa, int pFilial, int pUnidade, System.DateTime pApartirDe)
		{
			return this.SelectParametrizado<List<DrateVio.Virtual.Types.Arquivo.FilaImpressao_Documento>>(
				"SELECT * FROM arquivo.filaimpressao_documento" +
				" WHERE grupo = @p0 AND empresa = @p1 AND filial = @p2 AND unidade = @p3" +
				" AND dtimpressao IS NULL AND imprimirdocumento = 1 AND coalesce(sequenciaautomatico, 0) = 0 AND dtinc >= @p4" +
				" ORDER BY id",
				pGrupo, pEmpresa, pFilial, pUnidade, pApartirDe);
		}

		/// <summary>
		/// Sends twelve positional arguments: the nine key fields of the document, then the
		/// emission date and CnpjCpfCodigo, then pSituacao, then the queue id.
		/// </summary>
		public void MarcaDocumentoComoImpresso(DrateVio.Virtual.Types.Arquivo.FilaImpressao_Documento documento, int pSituacao)
		{
			var argBuilder = new ArgumentBuilder();
			argBuilder.Append("int", documento.TipoDocumento);
			argBuilder.Append("int", documento.Grupo);
			argBuilder.Append("int", documento.Empresa);
			argBuilder.Append("int", documento.Filial);
			argBuilder.Append("int", documento.Unidade);
			argBuilder.Append("int", documento.DiferenciadorNumero);
			argBuilder.Append("int", documento.Serie);
			argBuilder.Append("bigint", documento.NumeroSequencia);
			argBuilder.Append("timestamp", documento.DtEmissao);
			argBuilder.Append("varchar", documento.CnpjCpfCodigo);
			// Here the situation comes before idFilaImpressao, while GravaLogImpressao puts the
			// queue id before its message, so the two argument lists are not interchangeable.
			argBuilder.Append("int", pSituacao);
			argBuilder.Append("bigint", documento.idFilaImpressao);

			string vSql = "SELECT * FROM arquivo.fnc_filaimpressao_marcadocumentoimpresso(" + argBuilder.ToString() + ")";

			// Run for its effect only; whatever the function returns is not read.
			Generico.ExecuteByQueryString(this.PelvivioConection, vSql);
		}


		/// <summary>
		/// Grava na tabela filaimpressao_documento a mensagem de log
		/// </summary>
		public void GravaLogImpressao(DrateVio.Virtual.Types.Arquivo.FilaImpressao_Documento documento, string pcMensagem)
		{

			var argBuilder = new ArgumentBuilder();
			argBuilder.Append("int", documento.TipoDocumento);
			argBuilder.Append("int", documento.Grupo);
			argBuilder.Append("int", documento.Empresa);
			argBuilder.Append("int", documento.Filial);
			argBuilder.Append("int", documento.Unidade);
			argBuilder.Append("int", documento.DiferenciadorNumero);
			argBuilder.Append("int", documento.Serie);
			argBuilder.Append("bigint", documento.NumeroSequencia);
			argBuilder.Append("timestamp", documento.DtEmissao);
			argBuilder.Append("varchar", documento.CnpjCpfCodigo);
			// The queue id comes before the message, unlike the order used when marking a document
			// printed.
			argBuilder.Append("bigint", documento.idFilaImpressao);
			argBuilder.Append("text", pcMensagem);

			string vSql = "SELECT * FROM arquivo.fnc_filaimpressao_gravalog(" + argBuilder.ToString() + ")";

			// executa a função no banco de dados
			Generico.ExecuteByQueryString(this.PelvivioConection, vSql);
		}


		#endregion

	}
}
