/*
 * Reads and updates rows of the manifestoeletronico table in the public schema through the
 * inherited BaseDALFactory helpers, on the PelvivioConnection passed to the constructor.
 * Single-row lookups use either the seven-column key (grupo, empresa, filial, unidade,
 * diferenciadornumero, serie, numero) or the access key, and both go through the generic Select.
 * The MDFe send queries call database functions with typed arguments from ArgumentBuilder and map
 * the result rows via Generico on the same connection. For automatic printing,
 * porDocumentoImpressao lists uncancelled manifests whose damdfeimpressaautomatica is 1, and
 * marcaComoImpresso sets that flag to 2 so a manifest leaves later listings.
 */
using System;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.DAL.ComandoSql;
using DrateVio.Virtual.Util;
using System.Collections.Generic;
using DrateVio.Virtual.Types.DrateVioVirtual2.MDFe;

namespace DrateVio.Virtual.DAL
{
	/// <summary>
	/// Classe DAL do schema: public que representa a tabela: manifestoeletronico
	/// </summary>
	public class ManifestoEletronico : BaseDALFactory
	{
		/// <summary>
		/// Schema and Tabela are set here, before any query method runs, and name the table this
		/// instance maps.
		/// </summary>
		public ManifestoEletronico(PelvivioConnection pConexao) : base(pConexao)
		{
			Schema = "public";
			Tabela = "manifestoeletronico";
		}
		/// <summary>
		/// Builds one filter line per key column, and every clause after the first carries AND, so
		/// all seven values must match. An empty or null column list falls back to the overload
		/// without a column list.
		/// </summary>
		public Types.ManifestoEletronico Select(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero, params string[] pCamposCarregar) {
            System.Text.StringBuilder vFiltro = new System.Text.StringBuilder();
            vFiltro.AppendLine(Where.Format("grupo", "int4", OperadorRelacional.Igual, pGrupo));
			vFiltro.AppendLine(Where.Format("empresa", "int4", OperadorRelacional.Igual, pEmpresa, OperadorLogico.AND));
			vFiltro.AppendLine(Where.Format("filial", "int4", OperadorRelacional.Igual, pFilial, OperadorLogico.AND));
			vFiltro.AppendLine(Where.Format("unidade", "int4", OperadorRelacional.Igual, pUnidade, OperadorLogico.AND));
			vFiltro.AppendLine(Where.Format("diferenciadornumero", "int4", OperadorRelacional.Igual, pDiferenciadorNumero, OperadorLogico.AND));
			vFiltro.AppendLine(Where.Format("serie", "int4", OperadorRelacional.Igual, pSerie, OperadorLogico.AND));
			vFiltro.AppendLine(Where.Format("numero", "int4", OperadorRelacional.Igual, pNumero, OperadorLogico.AND));
			if (pCamposCarregar != null && pCamposCarregar.Length > 0)
				return Select<Types.ManifestoEletronico>(vFiltro.ToString(), pCamposCarregar);
			else
				return Select<Types.ManifestoEletronico>(vFiltro.ToString());
		}

        public Types.ManifestoEletronico Select(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            // The literal null binds to the params array itself, not to an array holding one null,
            // so the check on pCamposCarregar is false and the filter-only Select is used.
            return Select(pGrupo, pEmpresa, pFilial, pUnidade ,pDiferenciadorNumero, pSerie, pNumero, null);
        }

        /// <summary>
        /// Gera Sequence Para Manifesto Eletronico Sequence
        /// </summary>
        public Int64 GeraSequencia()
        {
            // Calls fnc_sequence with the table name and six NULL arguments. The (Int64) cast
            // unboxes, so the call throws InvalidCastException if the scalar is not a boxed long,
            // for example an int or DBNull.
            string queryString = "SELECT fnc_sequence(\'manifestoeletronico\',NULL,NULL,NULL,NULL,NULL,NULL)";
            return (Int64)ExecuteScalar(queryString);
        }
        
        /// <summary>
		/// MDFe
		/// Filtra um objeto Types.ManifestoEletronico por chaveAcessoMDFe.
		/// </summary>
		/// <param name="pChaveAcessoMDFe">Chave de Acesso do MDFe</param>
		public Types.ManifestoEletronico SelectByChaveAcesso(string pChaveAcessoMDFe)
		{
			// The null reaches pColunasCarregar as a null array and is handed to Select unchanged.
			return SelectByChaveAcesso(pChaveAcessoMDFe, null);
		}
		/// <summary>
		/// MDFe
		/// Filtra um objeto Types.ManifestoEletronico por chaveAcessoMDFe.
		/// </summary>
		/// <param name="pChaveAcessoMDFe">Chave de Acesso do MDFe</param>
		/// <param name="pColunasCarregar">Colunas a carregar</param>		
		/// <returns>Retorna um objeto Types.ManifestoEletronico</returns>
		public Types.ManifestoEletronico SelectByChaveAcesso(string pChaveAcessoMDFe, params string[] pColunasCarregar)
		{
			// Doubling single quotes keeps the key inside the SQL string literal, so O'X becomes
			// O''X. For a null key, string.Format writes nothing, and the filter becomes
			// chaveacessomdfe=''.
			string vChave = pChaveAcessoMDFe == null ? null : pChaveAcessoMDFe.Replace("'", "''");
			string filtro = string.Format("chaveacessomdfe='{0}'", vChave);						
			return Select<Types.ManifestoEletronico>(filtro, pColunasCarregar);
		}

        /// <summary>
        /// Arguments are appended in the order of the fnc_mdfe_100_select parameters, with the SQL
        /// type given for each one. Reordering them would bind values to the wrong parameters. The
        /// casts do not change any value.
        /// </summary>
        public List<MDFeSelectRetorno> SelectEnvioMDFe(int pGrupo, int pEmpresa, string pUF, int pTipoDocumento, Int64 pNumeroLote, bool pValidaDados)
		{
			var vArgumentos = new ArgumentBuilder();
			vArgumentos.Append("int", (int)pGrupo);
			vArgumentos.Append("int", (int)pEmpresa);
			vArgumentos.Append("varchar", pUF);
			vArgumentos.Append("int", (int)pTipoDocumento);
			vArgumentos.Append("bigint", (Int64)pNumeroLote);
            vArgumentos.Append("boolean", (bool)pValidaDados);
			string queryString = "SELECT * FROM fnc_mdfe_100_select(" + vArgumentos.ToString() + ")";
            // Runs through Generico with this instance's connection rather than the inherited
            // SelectByQueryString, and maps each result row into a MDFeSelectRetorno.
            return Generico.SelectByQueryString<List<MDFeSelectRetorno>>(this.PelvivioConection, queryString);
		}
        /// <summary>
        /// Companion to SelectEnvioMDFe for a single manifest. It passes the seven key columns to
        /// fnc_mdfe_100_select_documento in key order.
        /// </summary>
        public List<MDFeSelectDocumentoRetorno> SelectDocumentoEnvioMDFe(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
		{
			var vArgumentos = new ArgumentBuilder();
			vArgumentos.Append("int", (int)pGrupo);
			vArgumentos.Append("int", (int)pEmpresa);
            vArgumentos.Append("int", (int)pFilial);
            vArgumentos.Append("int", (int)pUnidade);
            vArgumentos.Append("int", (int)pDiferenciadorNumero);
            vArgumentos.Append("int", (int)pSerie);
            vArgumentos.Append("int", (int)pNumero);			
			string queryString = "SELECT * FROM fnc_mdfe_100_select_documento(" + vArgumentos.ToString() + ")";
			return Generico.SelectByQueryString<List<MDFeSelectDocumentoRetorno>>(this.PelvivioConection, queryString);
		}
        /// <summary>
        /// Takes the same six arguments as SelectEnvioMDFe, in the same order, but calls
        /// fnc_mdfe_300_select and maps the rows to MDFeSelect300Retorno.
        /// </summary>
        public List<MDFeSelect300Retorno> Select300EnvioMDFe(int pGrupo, int pEmpresa, string pUF, int pTipoDocumento, Int64 pNumeroLote, bool pValidaDados)
		{
			var vArgumentos = new ArgumentBuilder();
			vArgumentos.Append("int", (int)pGrupo);
			vArgumentos.Append("int", (int)pEmpresa);
			vArgumentos.Append("varchar", pUF);
			vArgumentos.Append("int", (int)pTipoDocumento);
			vArgumentos.Append("bigint", (Int64)pNumeroLote);
            vArgumentos.Append("boolean", (bool)pValidaDados);			
			string queryString = "SELECT * FROM fnc_mdfe_300_select(" + vArgumentos.ToString() + ")";
            return Generico.SelectByQueryString<List<MDFeSelect300Retorno>>(this.PelvivioConection, queryString);
		}
        /// <summary>
        /// Takes the seven-column key, like SelectDocumentoEnvioMDFe, but calls the 300 function
        /// and returns MDFeSelect300DocumentoRetorno rows.
        /// </summary>
        public List<MDFeSelect300DocumentoRetorno> Select300DocumentoEnvioMDFe(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
		{
			var vArgumentos = new ArgumentBuilder();
			vArgumentos.Append("int", (int)pGrupo);
			vArgumentos.Append("int", (int)pEmpresa);
            vArgumentos.Append("int", (int)pFilial);
            vArgumentos.Append("int", (int)pUnidade);
            vArgumentos.Append("int", (int)pDiferenciadorNumero);
            vArgumentos.Append("int", (int)pSerie);
            vArgumentos.Append("int", (int)pNumero);			
			string queryString = "SELECT * FROM fnc_mdfe_300_select_documento(" + vArgumentos.ToString() + ")";
			return Generico.SelectByQueryString<List<MDFeSelect300DocumentoRetorno>>(this.PelvivioConection, queryString);
		}
        /// <summary>
        /// Takes the same seven-column key in the same order and returns the rows of
        /// fnc_mdfe_300_select_seguro.
        /// </summary>
        public List<MDFeSelect300SeguroRetorno> Select300SeguroEnvioMDFe(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
		{
			var vArgumentos = new ArgumentBuilder();
			vArgumentos.Append("int", (int)pGrupo);
			vArgumentos.Append("int", (int)pEmpresa);
            vArgumentos.Append("int", (int)pFilial);
            vArgumentos.Append("int", (int)pUnidade);
            vArgumentos.Append("int", (int)pDiferenciadorNumero);
            vArgumentos.Append("int", (int)pSerie);
            vArgumentos.Append("int", (int)pNumero);			
			string queryString = "SELECT * FROM fnc_mdfe_300_select_seguro(" + vArgumentos.ToString() + ")";
			return Generico.SelectByQueryString<List<MDFeSelect300SeguroRetorno>>(this.PelvivioConection, queryString);
		}

        /// <summary>
        /// Lists the manifests of one grupo, empresa, filial and unidade issued at or after
        /// pDtEmissao that are uncancelled, still flagged 1 for automatic printing and numbered
        /// below 1000000. The integers are concatenated directly into the SQL text.
        /// </summary>
        public IList<Types.ManifestoEletronico> porDocumentoImpressao(int pGrupo, int pEmpresa, int pFilial, int pUnidade, DateTime pDtEmissao)
        {
            System.Text.StringBuilder vQuery = new System.Text.StringBuilder();
            vQuery.AppendLine(" SELECT ");
            vQuery.AppendLine(" 	* ");
            vQuery.AppendLine(" FROM manifestoeletronico  ");
            vQuery.AppendLine(" WHERE manifestoeletronico.grupo = " + pGrupo);
            vQuery.AppendLine(" 	AND manifestoeletronico.empresa = " + pEmpresa);
            vQuery.AppendLine(" 	AND manifestoeletronico.filial = " + pFilial);
            vQuery.AppendLine(" 	AND manifestoeletronico.unidade =  " + pUnidade);
            // In a custom .NET format string, ':' stands for the current culture's time separator.
            // The literal text sent to the database therefore depends on the thread's culture.
            vQuery.AppendLine(" 	AND manifestoeletronico.dtemissao >= '" + pDtEmissao.ToString("yyyyMMdd HH:mm:ss") + "'");
            vQuery.AppendLine(" 	AND manifestoeletronico.dtcancelamento IS NULL ");
            vQuery.AppendLine(" 	AND manifestoeletronico.damdfeimpressaautomatica = 1 ");
            vQuery.AppendLine(" 	AND manifestoeletronico.dtcancelamento IS NULL ");
            vQuery.AppendLine(" 	AND manifestoeletronico.numero < 1000000 ");

            // Uses the inherited SelectByQueryString with the whole query text, so no Schema or
            // Tabela filter is added here.
            return base.SelectByQueryString<List<Types.ManifestoEletronico>>(vQuery.ToString());
        }

        /// <summary>
        /// Moves one manifest from flag 1 to flag 2, matched by the full seven-column key. A
        /// cancelled row, or a row already at 2, matches nothing, so a repeated call changes no
        /// rows.
        /// </summary>
        public void marcaComoImpresso(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero,int pSerie, int pNumero)
        {
            System.Text.StringBuilder vQuery = new System.Text.StringBuilder();
            vQuery.AppendLine("update manifestoeletronico ");
            vQuery.AppendLine("  set damdfeimpressaautomatica = 2 ");
            vQuery.AppendLine(" WHERE manifestoeletronico.grupo = " + pGrupo);
            vQuery.AppendLine(" 	AND manifestoeletronico.empresa = " + pEmpresa);
            vQuery.AppendLine(" 	AND manifestoeletronico.filial = " + pFilial);
            vQuery.AppendLine(" 	AND manifestoeletronico.unidade =  " + pUnidade);
            vQuery.AppendLine(" 	AND manifestoeletronico.diferenciadornumero =  " + pDiferenciadorNumero);
            vQuery.AppendLine(" 	AND manifestoeletronico.serie =  " + pSerie);
            vQuery.AppendLine(" 	AND manifestoeletronico.numero = " + pNumero);
            vQuery.AppendLine(" 	AND manifestoeletronico.dtcancelamento IS NULL ");
            vQuery.AppendLine(" 	AND manifestoeletronico.damdfeimpressaautomatica = 1 ");

            // The affected-row count is not returned, so a caller cannot tell from this method
            // whether a row was marked.
            base.ExecuteNonQuery(vQuery.ToString());
        }
	}
}
