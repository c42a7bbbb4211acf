using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using DrateVio.Virtual.DAL.ComandoSql;
using DrateVio.Virtual.DAL.Exceptions;
using Devart.Data.PostgreSql;
using DrateVio.Virtual.DAL.BancoDados;

namespace DrateVio.Virtual.DAL
{
	/// <summary>
	/// Fatory utilizado para consultar/modificar documentoeletronicolote
	/// </summary>
	public class DocumentoEletronicoLote : BaseDALFactory
	{
		/// <summary>
		/// Construtor base da DAL
		/// </summary>
		/// <param name="pConexao">Conexao válida com Banco de dados acessivel</param>
		public DocumentoEletronicoLote(DrateVio.Virtual.OpenAccess.PelvivioConnection pConexao) : base(pConexao)
		{
			this.Schema = "public";
			this.Tabela = "DocumentoEletronicoLote";
		}

		/// <summary>
		/// Seleciona um registro de DocumentoEletronicoLote através de sua chave primária
		/// </summary>
		/// <param name="pGrupo">Grupo da empresa</param>
		/// <param name="pEmpresa">Código da empresa</param>
		/// <param name="pUf">UF de emissão do documento</param>
		/// <param name="pTipoDocumento">Tipo do documento(CTE,NFSE ou NFE)</param>
		/// <param name="pNumeroLote">Número do lote utilizado na emissão do documento</param>
		/// <param name="pCamposCarregar">Colunas que devem ser carregadas para os atributos do objeto. Se null, irá carregar todas as colunas disponíveis</param>
		/// <returns></returns>
		public DrateVio.Virtual.Types.DocumentoEletronicoLote Select(int pGrupo, int pEmpresa, string pUf, int pTipoDocumento, long pNumeroLote, string[] pCamposCarregar)
		{ 
			System.Text.StringBuilder @where = new System.Text.StringBuilder();
		
			//Grupo - int4
			@where.AppendLine(ComandoSql.Where.Format("grupo", "int4", ComandoSql.OperadorRelacional.Igual, pGrupo));
			@where.AppendLine(ComandoSql.Where.Format("empresa", "int4", ComandoSql.OperadorRelacional.Igual, pEmpresa, ComandoSql.OperadorLogico.AND));
			@where.AppendLine(ComandoSql.Where.Format("uf", "varchar", ComandoSql.OperadorRelacional.Igual, pUf, ComandoSql.OperadorLogico.AND));
			@where.AppendLine(ComandoSql.Where.Format("tipodocumento", "int4", ComandoSql.OperadorRelacional.Igual, pTipoDocumento, ComandoSql.OperadorLogico.AND));
			@where.AppendLine(ComandoSql.Where.Format("numerolote", "int8", ComandoSql.OperadorRelacional.Igual, pNumeroLote, ComandoSql.OperadorLogico.AND));
		

			// A null or empty column list loads every available column. A non-empty list limits
			// which properties are filled on the returned object.
			if (pCamposCarregar != null && pCamposCarregar.Length > 0)
			{
				return base.Select<DrateVio.Virtual.Types.DocumentoEletronicoLote>(@where.ToString(), pCamposCarregar);
			}
			else
			{
				return base.Select<DrateVio.Virtual.Types.DocumentoEletronicoLote>(@where.ToString());
			}
		}

		/// <summary>
		/// Seleciona um registro de DocumentoEletronicoLote através de sua chave primária
		/// </summary>
		/// <param name="pGrupo">Grupo da empresa</param>
		/// <param name="pEmpresa">Código da empresa</param>
		/// <param name="pUf">UF de emissão do documento</param>
		/// <param name="pTipoDocumento">Tipo do documento(CTE,NFSE ou NFE)</param>
		/// <param name="pNumeroLote">Número do lote utilizado na emissão do documento</param>
		/// <returns></returns>
		public DrateVio.Virtual.Types.DocumentoEletronicoLote Select(int pGrupo, int pEmpresa, string pUf, int pTipoDocumento, long pNumeroLote)
		{
			// Passing null for the columns makes the overload load all columns.
			return Select(pGrupo, pEmpresa, pUf, pTipoDocumento, pNumeroLote, null);
		}


		/// <summary>
		/// Gera um Sequencial Para acesso a tabela DocumentoEletronicoLote independente do BANCO
		/// </summary>
		/// <param name="pGrupo"></param>
		/// <param name="pEmpresa"></param>
		/// <returns>Sequencia Gerada</returns>
		public long GeraSequencia(int pGrupo, int pEmpresa)
		{
			// The group and company are substituted into the text as plain integers, so @Grupo and
			// @Empresa are textual placeholders, not bound parameters.
			string sSqlSequencia = "SELECT fnc_sequence('DocumentoEletronicoLote', @Grupo, @Empresa,NULL,NULL,NULL,NULL)";
		
			sSqlSequencia = sSqlSequencia.Replace("@Grupo",pGrupo.ToString());
			sSqlSequencia = sSqlSequencia.Replace("@Empresa",pEmpresa.ToString());
			// The result is unboxed directly to long, which only works if the function returns a
			// bigint. Any other numeric type, or NULL, throws here.
			return (long)ExecuteScalar(sSqlSequencia);
		}

		/// <summary>
		/// Seleciona os dados do Lote de um determinado documento
		/// </summary>
		/// <param name="pTipoDocumento">Tipo Documento</param>
		/// <param name="pGrupo">Grupo da Empresa</param>
		/// <param name="pEmpresa">Codigo da Empresa</param>
		/// <param name="pFilialDocumento">Filial do Documento</param>
		/// <param name="pUnidadeDocumento">Unidade do Documento</param>
		/// <param name="pCnpjCpfCodigoEmissorDocumento">Cnpj ou Cpf do Emissor do documento</param>
		/// <param name="pDiferenciadorNumeroDocumento">Diferenciador do Numero do documento</param>
		/// <param name="pSerieDocumento">Serie do Documento</param>
		/// <param name="pNumeroDocumento">Numero do Documento</param>
		/// <param name="pSomenteAutorizados">Indica se deseja buscar apenas documentos autorizados</param>
		/// <param name="pColunasCarregar">Colunas a carregar</param>
		/// <returns></returns>
		public DrateVio.Virtual.Types.DocumentoEletronicoLote SelectPorDocumento(int pTipoDocumento, int pGrupo, int pEmpresa, int pFilialDocumento, int pUnidadeDocumento, string pCnpjCpfCodigoEmissorDocumento, int? pDiferenciadorNumeroDocumento, int? pSerieDocumento, int pNumeroDocumento, bool pSomenteAutorizados, params string[] pColunasCarregar)
		{
			System.Text.StringBuilder sSqlWhere = new System.Text.StringBuilder();

			// When the type is 59, a first SELECT is prepended and joined to the regular query by
			// UNION. Both branches must therefore return the same number of columns, in the same
			// order and with compatible types.
			if (pTipoDocumento == 59)
			{
				// Busca documento pelo Carta Correção
				sSqlWhere.AppendLine("SELECT ");
				// This list mirrors the columns of documentoeletronicolote so that it lines up
				// with d.* in the second branch. tipodocumento is taken from
				// c.tipodocumentoorigem, so a row found through this branch reports the origin
				// type rather than the batch's own type. Adding or reordering columns in the table
				// requires changing this list too.
				sSqlWhere.AppendLine("d.grupo, d.empresa, d.uf, c.tipodocumentoorigem AS tipodocumento, d.numerolote, d.dtinc, d.dtalt, d.dtenvio, ");
				sSqlWhere.AppendLine("d.dtresposta, d.usuario, d.filial, d.unidade, d.situacao, d.ambienteemissao, d.contingencia, ");
				sSqlWhere.AppendLine("d.codigostatusenvio, d.descricaostatusenvio, d.numeroreciboentrega, d.tempomedioresposta, ");
				sSqlWhere.AppendLine("d.codigostatusresposta, d.descricaostatusresposta, d.versaolayout, d.modalidadecontingencia ");
				sSqlWhere.AppendLine("FROM documentoeletronicolote d");
				sSqlWhere.AppendLine("INNER JOIN documentoeletronicolote_documento dd ");
				sSqlWhere.AppendLine("   ON dd.grupo = d.grupo");
				sSqlWhere.AppendLine("   AND dd.empresa = d.empresa");
				sSqlWhere.AppendLine("   AND dd.uf = d.uf");
				sSqlWhere.AppendLine("   AND dd.tipodocumento = d.tipodocumento");
				sSqlWhere.AppendLine("   AND dd.numerolote = d.numerolote");
				sSqlWhere.AppendLine("INNER JOIN documentoeletronicoeventoregistrado ev ON dd.numerosequenciadocumento = ev.sequencia ");
				sSqlWhere.AppendLine("INNER JOIN cartacorrecao c ON c.documentoeletronicoeventoregistrado = ev.sequencia ");
				sSqlWhere.AppendLine("LEFT JOIN logemailenviado ON logemailenviado.tipodocumento = dd.tipodocumento ");
				sSqlWhere.AppendLine("AND logemailenviado.identificadordocumento = c.ideventocce ");
				sSqlWhere.AppendLine("AND (logemailenviado.finalidadeemail = 1 OR logemailenviado.finalidadeemail = 2) ");
				// This branch matches the link row by the fixed type 143 and filters on the
				// correction letter's own company, branch, unit and number, not on the link
				// table's document columns.
				sSqlWhere.AppendLine("WHERE dd.tipodocumento = 143 ");
				sSqlWhere.AppendLine("AND c.grupo = " + pGrupo.ToSqlValue());
				sSqlWhere.AppendLine("AND c.empresa = " + pEmpresa.ToSqlValue());
				sSqlWhere.AppendLine("AND c.filial = " + pFilialDocumento.ToSqlValue());
				sSqlWhere.AppendLine("AND c.unidade = " + pUnidadeDocumento.ToSqlValue());
				// This value is concatenated as is, without ToSqlValue, so the text of the
				// nullable int ends up directly in the SQL. A null differentiator drops this filter.
				if (pDiferenciadorNumeroDocumento.HasValue)
				{
					sSqlWhere.AppendLine("AND c.diferenciadornumero = " + pDiferenciadorNumeroDocumento);
				}
				sSqlWhere.AppendLine("AND c.numero = " + pNumeroDocumento.ToSqlValue());
				// UNION also removes duplicate rows across the two branches before LIMIT is
				// applied.
				sSqlWhere.AppendLine("UNION ");
			}

				sSqlWhere.AppendLine("SELECT d.*");
				sSqlWhere.AppendLine("FROM documentoeletronicolote d");
				sSqlWhere.AppendLine("JOIN documentoeletronicolote_documento dd ");
				sSqlWhere.AppendLine("   ON dd.grupo = d.grupo");
				sSqlWhere.AppendLine("   AND dd.empresa = d.empresa");
				sSqlWhere.AppendLine("   AND dd.uf = d.uf");
				sSqlWhere.AppendLine("   AND dd.tipodocumento = d.tipodocumento");
				sSqlWhere.AppendLine("   AND dd.numerolote = d.numerolote");
				sSqlWhere.AppendLine("WHERE d.grupo = " + pGrupo.ToSqlValue());
				sSqlWhere.AppendLine("AND d.empresa = " + pEmpresa.ToSqlValue());
				sSqlWhere.AppendLine("AND dd.filialdocumento = " + pFilialDocumento.ToSqlValue());
				sSqlWhere.AppendLine("AND dd.unidadedocumento = " + pUnidadeDocumento.ToSqlValue());
				// A null issuer, differentiator or series drops that filter instead of matching
				// NULL. One call may then match documents from several issuers or series, and
				// LIMIT 1 without ORDER BY returns any one of them.
				if (pCnpjCpfCodigoEmissorDocumento != null)
				{
					sSqlWhere.AppendLine("AND dd.cnpjcpfcodigoemissordocumento = " + pCnpjCpfCodigoEmissorDocumento.ToSqlValue());
				}
				if (pDiferenciadorNumeroDocumento.HasValue)
				{
					sSqlWhere.AppendLine("AND dd.diferenciadornumerodocumento = " + pDiferenciadorNumeroDocumento);
				}
				if (pSerieDocumento.HasValue)
				{
					sSqlWhere.AppendLine("AND dd.seriedocumento = " + pSerieDocumento);
				}
				sSqlWhere.AppendLine("AND dd.numerosequenciadocumento = " + pNumeroDocumento.ToSqlValue());
				sSqlWhere.AppendLine("AND dd.tipodocumento = " + pTipoDocumento.ToSqlValue());

			// This condition is appended after the last SELECT, so when the UNION is in use it
			// only restricts the second branch; the correction-letter branch is never filtered by
			// situation.
			if (pSomenteAutorizados)
			{
				sSqlWhere.AppendLine("AND dd.situacao = 3");
			}

			// Limita retorno a 1 registro
			sSqlWhere.AppendLine("LIMIT 1");

			// Seleciona os dados
			return base.SelectByQueryString<DrateVio.Virtual.Types.DocumentoEletronicoLote>(sSqlWhere.ToString(), pColunasCarregar); 
		}

		/// <summary>
		/// Atualiza o status de um lote
		/// </summary>
		/// <param name="pGrupo">Grupo do lote</param>
		/// <param name="pEmpresa">Empresa do lote</param>
		/// <param name="pUF">UF do lote</param>
		/// <param name="pTipoDocumento">Tipo do documento</param>
		/// <param name="pNumeroLote">Numero do lote</param>
		/// <param name="pCodigoStatusEnvio">Código do status de envio</param>
		/// <param name="pDescricaoStatusEnvio">Descrição do status de envio</param>
		/// <param name="pCodigoStatusResposta">Código do status de resposta</param>
		/// <param name="pDhRecebimento">Data e Hora do Recebimento</param>
		/// <param name="pNumeroReciboEntrega">Numero do Recibo de Entrega</param>
		/// <param name="pTempoMedio">Tempo Medio de resposta</param>
		[Obsolete("Este método não esta mais sendo utilizado, e logo será removido")]
		public void UpdateEnvio(int pGrupo, int pEmpresa, string pUF, int pTipoDocumento, long pNumeroLote, int pCodigoStatusEnvio, string pDescricaoStatusEnvio, int? pCodigoStatusResposta, DateTime? pDhRecebimento, long? pNumeroReciboEntrega, int? pTempoMedio)
		{
			System.Text.StringBuilder _sql = new System.Text.StringBuilder();

			_sql.Append("UPDATE documentoeletronicolote SET");			
			// PostgreSQL arrays are 1-based, so the tipo column of the matched return code is
			// mapped by position: tipo 1 gives situacao 2, tipos 2 to 4 give 5, tipos 5 and 6 give
			// 3. A tipo outside 1 to 6, or no matching return code, sets situacao to NULL.
			_sql.AppendFormat(" situacao = (SELECT ('{2,5,5,5,3,3}'::int[])[tipo] FROM documentoeletronicoretorno WHERE tipodocumento = {0} AND codigo = {1})", pTipoDocumento, pCodigoStatusEnvio);
			_sql.AppendFormat(" ,codigostatusenvio = {0}", pCodigoStatusEnvio);
			_sql.AppendFormat(" ,descricaostatusenvio = {0}", pDescricaoStatusEnvio.ToSqlValue());
			_sql.AppendFormat(" ,codigostatusresposta = {0}", pCodigoStatusResposta != null && pCodigoStatusResposta != 0 ? pCodigoStatusResposta.Value.ToString() : "NULL");
			_sql.Append(" ,descricaostatusresposta = NULL");
			_sql.Append(" ,dtalt = CURRENT_TIMESTAMP");
			_sql.Append(" ,dtresposta = NULL");

			// Receipt time, average time and receipt number are only overwritten when provided; a
			// null keeps the stored value. descricaostatusresposta and dtresposta, by contrast,
			// are always cleared.
			if (pTempoMedio != null)
			{
				_sql.AppendFormat(" ,TempoMedioResposta = {0}", pTempoMedio);
			}

			if (pDhRecebimento != null)
			{
				_sql.AppendFormat(" ,dtenvio = {0}", pDhRecebimento.Value.ToSqlValue());
			}

			if (pNumeroReciboEntrega != null)
			{
				_sql.AppendFormat(" ,numeroreciboentrega = {0}", pNumeroReciboEntrega.Value.ToSqlValue());
			}

			WhereCollection @where = new WhereCollection();
			@where.Add("grupo", "int", OperadorRelacional.Igual, pGrupo);
			@where.Add("empresa", "int", OperadorRelacional.Igual, pEmpresa, OperadorLogico.AND);
			@where.Add("uf", "varchar", OperadorRelacional.Igual, pUF, OperadorLogico.AND);
			@where.Add("tipodocumento", "int", OperadorRelacional.Igual, pTipoDocumento, OperadorLogico.AND);
			@where.Add("numerolote", "bigint", OperadorRelacional.Igual, pNumeroLote, OperadorLogico.AND);
			_sql.AppendLine(" WHERE ").Append(@where.ToString());

			ExecuteNonQuery(_sql.ToString());
		}

		/// <summary>
		/// Busca o numero do recibo
		/// </summary>
		/// <param name="pGrupo">Grupo do lote</param>
		/// <param name="pEmpresa">Empresa do lote</param>
		/// <param name="pUF">UF do lote</param>
		/// <param name="pTipoDocumento">Tipo do documento</param>
		/// <param name="pNumeroLote">Numero do lote</param>
		/// <returns>O numero do Recibo</returns>
		public long PegarNumeroRecibo(int pGrupo, int pEmpresa, string pUF, int pTipoDocumento, long pNumeroLote)
		{
			System.Text.StringBuilder _where = new System.Text.StringBuilder();

			_where.AppendLine(ComandoSql.Where.Format("grupo", "int4", ComandoSql.OperadorRelacional.Igual, pGrupo));
			_where.AppendLine(ComandoSql.Where.Format("empresa", "int4", ComandoSql.OperadorRelacional.Igual, pEmpresa, ComandoSql.OperadorLogico.AND));
			_where.AppendLine(ComandoSql.Where.Format("uf", "varchar", ComandoSql.OperadorRelacional.Igual, pUF, ComandoSql.OperadorLogico.AND));
			_where.AppendLine(ComandoSql.Where.Format("tipodocumento", "int4", ComandoSql.OperadorRelacional.Igual, pTipoDocumento, ComandoSql.OperadorLogico.AND));
			_where.AppendLine(ComandoSql.Where.Format("numerolote", "int8", ComandoSql.OperadorRelacional.Igual, pNumeroLote, ComandoSql.OperadorLogico.AND));

			string sql = "SELECT numeroreciboentrega FROM public.documentoeletronicolote WHERE " + _where.ToString();
			// This returns the receipt number of the batch that matches all five key fields.
			return DAL.BancoDados.Cast.ToInt64(this.ExecuteScalar(sql));
		}

		/// <summary>
		/// Atualiza o numero do recibo
		/// </summary>
		/// <param name="pGrupo">Grupo do lote</param>
		/// <param name="pEmpresa">Empresa do lote</param>
		/// <param name="pUF">UF do lote</param>
		/// <param name="pTipoDocumento">Tipo do documento</param>
		/// <param name="pNumeroLote">Numero do lote</param>
		/// <param name="pNumeroReciboEntrega">Numero do Recibo</param>
		public void UpdateNumeroRecibo(int pGrupo, int pEmpresa, string pUF, int pTipoDocumento, long pNumeroLote, long pNumeroReciboEntrega)
		{
			WhereCollection @where = new WhereCollection();
			@where.Add("grupo", "int", OperadorRelacional.Igual, pGrupo);
			@where.Add("empresa", "int", OperadorRelacional.Igual, pEmpresa, OperadorLogico.AND);
			@where.Add("uf", "varchar", OperadorRelacional.Igual, pUF, OperadorLogico.AND);
			@where.Add("tipodocumento", "int", OperadorRelacional.Igual, pTipoDocumento, OperadorLogico.AND);
			@where.Add("numerolote", "bigint", OperadorRelacional.Igual, pNumeroLote, OperadorLogico.AND);

			// Only the receipt number is changed; dtalt and the status columns are left as they
			// are.
			string sSql = string.Format("UPDATE documentoeletronicolote SET numeroreciboentrega = {0}  WHERE {1}",pNumeroReciboEntrega.ToSqlValue(),@where.ToString());

			 ExecuteNonQuery(sSql);
		}

		/// <summary>
		/// Seleciona os dados do lote através do numero do recibo
		/// </summary>
		/// <param name="pTipoDocumento">Tipo Documento</param>
		/// <param name="pGrupo">Grupo da Empresa</param>
		/// <param name="pEmpresa">Codigo da Empresa</param>
		/// <param name="pFilial">Filial do Documento</param>
		/// <param name="pUnidade">Unidade do Documento</param>
		/// <param name="pNumeroReciboEntrega">Numero do Recibo</param>
		/// <param name="pColunasCarregar">Colunas a carregar</param>
		/// <returns></returns>
		public DrateVio.Virtual.Types.DocumentoEletronicoLote SelectByRecibo(int pTipoDocumento, int pGrupo, int pEmpresa, int pFilial, int pUnidade, long pNumeroReciboEntrega, params string[] pColunasCarregar)
		{
			WhereCollection @where = new WhereCollection();
			@where.Add("grupo", "int", OperadorRelacional.Igual, pGrupo);
			@where.Add("empresa", "int", OperadorRelacional.Igual, pEmpresa, OperadorLogico.AND);
			@where.Add("tipodocumento", "int", OperadorRelacional.Igual, pTipoDocumento, OperadorLogico.AND);
			@where.Add("filial", "int", OperadorRelacional.Igual, pFilial, OperadorLogico.AND);
			@where.Add("unidade", "int", OperadorRelacional.Igual, pUnidade, OperadorLogico.AND);
			@where.Add("numeroreciboentrega", "bigint", OperadorRelacional.Igual, pNumeroReciboEntrega, OperadorLogico.AND);
			// The lookup uses the batch's filial and unidade columns together with the receipt
			// number, not the UF or the batch number.
			return base.Select<DrateVio.Virtual.Types.DocumentoEletronicoLote>(@where.ToString(), pColunasCarregar);
		}

		/// <summary>
		/// Verifica se a um registro no banco de dados de acordo com a sua chave primária
		/// </summary>
		/// <param name="pGrupo">Grupo da empresa</param>
		/// <param name="pEmpresa">Código da empresa</param>
		/// <param name="pUF">UF de emissão do documento</param>
		/// <param name="pTipoDocumento">Tipo do documento(CTE,NFSE ou NFE)</param>
		/// <param name="pNumeroLote">Número do lote utilizado na emissão do documento</param>
		/// <returns></returns>
		public bool Exists(int pGrupo, int pEmpresa, string pUF, int pTipoDocumento, long pNumeroLote)
		{
			WhereCollection where = new WhereCollection();
			where.Add("grupo", "int", OperadorRelacional.Igual, pGrupo);
			where.Add("empresa", "int", OperadorRelacional.Igual, pEmpresa, OperadorLogico.AND);
			where.Add("uf", "varchar", OperadorRelacional.Igual, pUF, OperadorLogico.AND);
			where.Add("tipodocumento", "int", OperadorRelacional.Igual, pTipoDocumento, OperadorLogico.AND);
			where.Add("numerolote", "bigint", OperadorRelacional.Igual, pNumeroLote, OperadorLogico.AND);

			// The existence check uses the same five fields as the key-based Select, so the two
			// stay consistent only if both filters are kept identical.
			return base.Exists(where.ToString());
		}



		/// <summary>
		/// Retorna um list de XML de acordo com os tipo de documento e finalidade
		/// </summary>
		public List<Types.RetornoExportarXml> ExportXml(int pTipoDocumento, List<string> pListaChaveAcesso, int pFinalidade)
		{
			List<Types.RetornoExportarXml> resultado = new List<Types.RetornoExportarXml>();
			// All access keys travel as a single comma-joined string literal, for example keys A
			// and B become 'A,B'. Single quotes are doubled so a quote inside a key cannot end the
			// literal. An empty list sends ''. A null list throws before any SQL is built.
			string strSql = string.Format("SELECT * FROM fnc_documentoeletronico_exportarxml({0}, '{1}', {2}, NULL, '{3}')", pTipoDocumento, string.Join(",", pListaChaveAcesso.ToArray()).Replace("'", "''"), pFinalidade, "PROC");

			using (DbDataReader reader = DAL.Generico.SelectByQueryString<DbDataReader>(this.PelvivioConection, strSql))
			while (reader.Read())
			{
				var item = new Types.RetornoExportarXml();
				// Column 0 is read as the access key and column 1 as the XML, so the function's
				// result column order is relied upon.
				item.ChaveAcesso = reader[0].ToString();

				// A NULL XML column leaves ConteudoXml at its default while still adding the item,
				// so every returned key appears in the list even without content.
				if (!Convert.IsDBNull(reader[1]))
				{
					item.ConteudoXml = reader[1].ToString();
				}

				resultado.Add(item);
			}

			return resultado;
		}


        
        /// <summary>
		/// Retorna a faixa de Numeração de um lote
		/// </summary>
        /// <param name="pGrupo">Grupo</param>
        /// <param name="pEmpresa">Empresa</param>
        /// <param name="pUF">UF</param>
        /// <param name="pTipoDocumento">Tipo Documento</param>
        /// <param name="pNumeroLote">Numero do Lote</param>
        /// <returns>List Faixa Numeração</returns>
        public IEnumerable<Types.Queries.DocumentoEletronicoRetornaFaixaNumeracao> RetornaFaixaNumeracao(int pGrupo, int pEmpresa, string pUF, int pTipoDocumento, long pNumeroLote)
        {
            ArgumentBuilder valores = new ArgumentBuilder();
            valores.Append("int", pGrupo);
            valores.Append("int", pEmpresa);
            valores.Append("varchar", pUF);
            valores.Append("int", pTipoDocumento);
            valores.Append("bigint", pNumeroLote);

            string strSql = string.Format("SELECT * FROM fnc_documentoeletronico_retorna_faixanumeracao({0})", valores.ToString());

            // Because this method uses yield, nothing runs until the caller enumerates the result.
            // The helper and its reader stay open while the caller iterates, and the helper is
            // disposed only when enumeration ends or the enumerator is disposed. Leaving a foreach
            // early still disposes it, but holding a half-read enumerator keeps it open.
            using (Generico generico = new Generico(this.PelvivioConection))
            {
                DbDataReader reader = generico.SelectByQueryString<DbDataReader>(strSql);
                while (reader.Read())
                {
                    // Each column is converted to Int32 by name, so the function must keep
                    // returning columns named filial, unidade, ano, serie, numeroinicial and
                    // numerofinal.
                    yield return new DrateVio.Virtual.Types.Queries.DocumentoEletronicoRetornaFaixaNumeracao()
                    {
                       Filial = DrateVio.Virtual.DAL.BancoDados.Cast.ToInt32(reader["filial"]),
                       Unidade = DrateVio.Virtual.DAL.BancoDados.Cast.ToInt32(reader["unidade"]),
                       Ano = DrateVio.Virtual.DAL.BancoDados.Cast.ToInt32(reader["ano"]),
                       Serie = DrateVio.Virtual.DAL.BancoDados.Cast.ToInt32(reader["serie"]),
                       NumeroInicial = DrateVio.Virtual.DAL.BancoDados.Cast.ToInt32(reader["numeroinicial"]),
                       NumeroFinal = DrateVio.Virtual.DAL.BancoDados.Cast.ToInt32(reader["numerofinal"])
                    };
                }
            }
        }

        /// <summary>
        /// Retorna quantidade de documentos com o mesmo
        /// </summary>
        /// <param name="pGrupo">Grupo</param>
        /// <param name="pEmpresa">Empresa</param>
        /// <param name="pUF">UF</param>
        /// <param name="pTipoDocumento">Tipo Documento</param>
        /// <param name="pNumeroLote">Numero do Lote</param>
        /// <returns>Quantidade</returns>
        public int QuantidadeDocumentos(int pGrupo, int pEmpresa, string pUF, int pTipoDocumento, long pNumeroLote)
        {
            WhereCollection where = new WhereCollection();
            where.Add("grupo", "int", OperadorRelacional.Igual, pGrupo);
            where.Add("empresa", "int", OperadorRelacional.Igual, pEmpresa, OperadorLogico.AND);
            where.Add("uf", "varchar", OperadorRelacional.Igual, pUF, OperadorLogico.AND);
            where.Add("tipodocumento", "int", OperadorRelacional.Igual, pTipoDocumento, OperadorLogico.AND);
            where.Add("numerolote", "int", OperadorRelacional.Igual, pNumeroLote, OperadorLogico.AND);

            // This counts rows of the per-document link table that match all five batch key fields.
            string sql = "SELECT COUNT(1) FROM documentoeletronicolote_documento WHERE " + where.ToString();
            return DAL.BancoDados.Cast.ToInt32(this.ExecuteScalar(sql));
        }

		/// <summary>
		/// Verifica se o lote pode ser emitido em contingência
		/// </summary>
		/// <param name="pGrupo">Grupo</param>
		/// <param name="pEmpresa">Empresa</param>
		/// <param name="pUF">UF</param>
		/// <param name="pTipoDocumento">Tipo Documento</param>
		/// <param name="pNumeroLote">Numero do Lote</param>
		/// <returns>Indica se o lote é de emissão em contingência</returns>
		public bool LoteEmissaoContingencia(int pGrupo, int pEmpresa, string pUF, int pTipoDocumento, long pNumeroLote)
		{
			ArgumentBuilder valores = new ArgumentBuilder();
			valores.Append("int", pGrupo);
			valores.Append("int", pEmpresa);
			valores.Append("varchar", pUF);
			valores.Append("int", pTipoDocumento);
			valores.Append("bigint", pNumeroLote);

			// The function receives the five key values in the order they were appended.
			Object retorno = this.ExecuteScalar(string.Format("SELECT fnc_lote_emissao_contingencia({0})", valores.ToString()));

			// No row or a NULL result is reported as false, meaning not a contingency batch,
			// rather than raising an error.
			if (retorno == null || retorno == DBNull.Value)
				return false;

			return Convert.ToBoolean(retorno);
		}

		/// <summary>
		/// Atualiza o DigestValueEnvio da Nota,CTe,CTeOs.
		/// Principalmente em casos de contingência, onde o documento foi emitido e ficou pendente
		/// </summary>
		/// <param name="pGrupo">Grupo</param>
		/// <param name="pEmpresa">Empresa</param>
		/// <param name="pUF">UF</param>
		/// <param name="pTipoDocumento">Tipo Documento</param>
		/// <param name="pNumeroLote">Numero do Lote</param>
		/// <param name="pDigestValueEnvio">DigestValueEnvio</param>
		public void UpdateDigestValueEnvio(int pGrupo, int pEmpresa, string pUF, int pTipoDocumento, long pNumeroLote, string pDigestValueEnvio)
		{
			WhereCollection where = new WhereCollection();
			where.Add("grupo", "int", OperadorRelacional.Igual, pGrupo);
			where.Add("empresa", "int", OperadorRelacional.Igual, pEmpresa, OperadorLogico.AND);
			where.Add("uf", "varchar", OperadorRelacional.Igual, pUF, OperadorLogico.AND);
			where.Add("tipodocumento", "int", OperadorRelacional.Igual, pTipoDocumento, OperadorLogico.AND);
			where.Add("numerolote", "bigint", OperadorRelacional.Igual, pNumeroLote, OperadorLogico.AND);
			// This updates documentoeletronicolote_documento, not the batch table. Every document
			// row linked to the batch gets the same digest value; for a batch with three
			// documents, all three rows are overwritten.
			string sSql = string.Format("UPDATE documentoeletronicolote_documento SET digestvalueenvio={0} WHERE {1}", pDigestValueEnvio.ToSqlValue(), where.ToString());

			ExecuteNonQuery(sSql);
		}

		/// <summary>
		/// Rejects the lot without SEFAZ's answer (its XML could not be made, sent or read): the lot
		/// and its documents still waiting become rejected (situacao 5), with the reason.
		/// </summary>
		public void RejeicaoForcada(int pGrupo, int pEmpresa, string pUF, int pTipoDocumento, long pNumeroLote, string pMotivo)
		{
			ExecuteNonQuery("UPDATE documentoeletronicolote SET situacao = 5, descricaostatusresposta = @p5, dtresposta = now(), dtalt = now()" +
			                " WHERE grupo = @p0 AND empresa = @p1 AND uf = @p2 AND tipodocumento = @p3 AND numerolote = @p4",
			                pGrupo, pEmpresa, pUF, pTipoDocumento, pNumeroLote, pMotivo);
			ExecuteNonQuery("UPDATE documentoeletronicolote_documento SET situacao = 5, motivo = @p5" +
			                " WHERE grupo = @p0 AND empresa = @p1 AND uf = @p2 AND tipodocumento = @p3 AND numerolote = @p4 AND COALESCE(situacao, 1) = 1",
			                pGrupo, pEmpresa, pUF, pTipoDocumento, pNumeroLote, pMotivo);
		}

		/// <summary>Rejects the lot because its XML failed the schema check, with the checker's message.</summary>
		public void UpdateFalhaSchemaEnvio(int pGrupo, int pEmpresa, string pUF, int pTipoDocumento, long pNumeroLote, string pMensagem)
		{
			ExecuteNonQuery("UPDATE documentoeletronicolote SET situacao = 5, descricaostatusenvio = @p5, dtalt = now()" +
			                " WHERE grupo = @p0 AND empresa = @p1 AND uf = @p2 AND tipodocumento = @p3 AND numerolote = @p4",
			                pGrupo, pEmpresa, pUF, pTipoDocumento, pNumeroLote, pMensagem);
		}

		/// <summary>Stores the DigestValue of the signature of the document with the access key.</summary>
		public void UpdateDigestValueEnvio(int pGrupo, int pEmpresa, string pUF, int pTipoDocumento, long pNumeroLote, string pChaveAcesso, string pDigestValueEnvio)
		{
			ExecuteNonQuery("UPDATE documentoeletronicolote_documento SET digestvalueenvio = @p6" +
			                " WHERE grupo = @p0 AND empresa = @p1 AND uf = @p2 AND tipodocumento = @p3 AND numerolote = @p4 AND chaveacesso = @p5",
			                pGrupo, pEmpresa, pUF, pTipoDocumento, pNumeroLote, pChaveAcesso, pDigestValueEnvio);
		}

		/// <summary>
		/// Sets the lot's situation from its documents': processed (3) once none waits, else waiting
		/// for the processing (2).
		/// </summary>
		public void TrocaSituacao(int pGrupo, int pEmpresa, string pUF, int pTipoDocumento, long pNumeroLote)
		{
			ExecuteNonQuery("UPDATE documentoeletronicolote l SET dtalt = now(), situacao = CASE WHEN EXISTS (SELECT 1 FROM documentoeletronicolote_documento d" +
			                " WHERE d.grupo = l.grupo AND d.empresa = l.empresa AND d.uf = l.uf AND d.tipodocumento = l.tipodocumento AND d.numerolote = l.numerolote" +
			                " AND COALESCE(d.situacao, 1) = 1) THEN 2 ELSE 3 END" +
			                " WHERE grupo = @p0 AND empresa = @p1 AND uf = @p2 AND tipodocumento = @p3 AND numerolote = @p4",
			                pGrupo, pEmpresa, pUF, pTipoDocumento, pNumeroLote);
		}

		/// <summary>The purposes of ExportXml: the authorised document's XML, or its cancellation's.</summary>
		public const int FinalidadeEmissao = 1, FinalidadeCancelamento = 2;
    }
}
