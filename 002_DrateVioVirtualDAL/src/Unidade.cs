/*
 * Reads unidade rows in three ways. It loads one record by grupo, empresa, filial and codigo
 * through the base class's generic Select, builds a DataTable for a browse grid, and lists active
 * units with optional filial and unidade filters. The browse method is static and runs on the
 * connection it is given through Generico, so it needs no instance. The active-unit list runs its
 * own query through the instance's SelectByQueryString. Both hand-built queries place their values
 * directly in the SQL text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Data.SqlClient;

using DrateVio.Virtual.Types;
using DrateVio.Virtual.DAL;
using DrateVio.Virtual.DAL.ComandoSql;
using DrateVio.Virtual.OpenAccess;

using Devart.Data.PostgreSql;

namespace DrateVio.Virtual.DAL
{
    /// <summary>
    /// Classe de acesso aos dados para a tabela Unidade
    /// </summary>
    public class Unidade : BaseDALFactory
    {
        #region Construtores

        /// <summary>
        /// Contrutor da classe
        /// </summary>
        /// <param name="pConexao">Conexão de acesso a base de dados</param>
        public Unidade(PelvivioConnection pConexao) : base(pConexao)
        {
            Schema = "public";
            Tabela = "Unidade";
        }
        #endregion

        #region Métodos

        /// <summary>
        /// Seleciona o registro pela chave informada
        /// </summary>
        /// <param name="pGrupo">Grupo para filtro</param>
        /// <param name="pEmpresa">Empresa para filtro</param>
        /// <param name="pFilial">Filial para filtro</param>
        /// <param name="pCodigo">Codigo para filtro</param>
        /// <param name="pCamposCarregar">Nome dos campos a serem carregados</param>
        public DrateVio.Virtual.Types.Unidade Select(int pGrupo, int pEmpresa, int pFilial, int pCodigo, params string[] pCamposCarregar)
        {
            // The full four-column key is used, and only the first condition has no logical
            // operator.
            StringBuilder stbWhereClause = new StringBuilder();
            stbWhereClause.AppendLine(Where.Format("grupo", "int4", ComandoSql.OperadorRelacional.Igual, pGrupo));
            stbWhereClause.AppendLine(Where.Format("empresa", "int4", ComandoSql.OperadorRelacional.Igual, pEmpresa, ComandoSql.OperadorLogico.AND));
            stbWhereClause.AppendLine(Where.Format("filial", "int4", ComandoSql.OperadorRelacional.Igual, pFilial, ComandoSql.OperadorLogico.AND));
            stbWhereClause.AppendLine(Where.Format("codigo", "int4", ComandoSql.OperadorRelacional.Igual, pCodigo, ComandoSql.OperadorLogico.AND));
            // Null, or a call with no field names, loads every field.
            if (pCamposCarregar != null && pCamposCarregar.Length > 0)
            {
                return Select<DrateVio.Virtual.Types.Unidade>(stbWhereClause.ToString(), pCamposCarregar);
            }
            else
            {
                return Select<DrateVio.Virtual.Types.Unidade>(stbWhereClause.ToString());
            }
        }

        /// <summary>
        /// Seleciona o registro pela chave informada, carregando todos os campos
        /// </summary>
        public DrateVio.Virtual.Types.Unidade Select(int pGrupo, int pEmpresa, int pFilial, int pCodigo)
        {
            return Select(pGrupo, pEmpresa, pFilial, pCodigo, null);
        }
        /// <summary>
        /// Sem sequencia
        /// </summary>
        public long GeraSequencia()
        {
            throw new System.NotImplementedException("Não foi possivel gerar a sequência da tabela \"Unidade\": Sem sequencia");
        }

        
        /// <summary>
        /// Busca as unidade para montar o DataSource para a grid da tela de Browse
        /// </summary>
        /// <param name="pConnection">Propriedade de conexão</param>
        /// <param name="pGrupoFiltro">Grupo para pesquisa</param>
        /// <param name="pEmpresaFiltro">Empresa para pesquisa</param>
        /// <param name="pFilialFiltro">Filial para pesquisa</param>
        public static DataTable DataSourceBrowse(PelvivioConnection pConnection, int? pGrupoFiltro, int? pEmpresaFiltro, int? pFilialFiltro)
        {
            StringBuilder sqlBuilder = new StringBuilder();

            sqlBuilder.AppendLine("SELECT");
            sqlBuilder.AppendLine("  grupo,");
            sqlBuilder.AppendLine("  empresa,");
            sqlBuilder.AppendLine("  filial,");
            sqlBuilder.AppendLine("  codigo,");
            sqlBuilder.AppendLine("  descricao,");
            // Only ativoinativo = 1 shows as Sim. Any other value, including NULL, shows as Não,
            // because a NULL comparison is never true inside CASE.
            sqlBuilder.AppendLine("  CASE WHEN ativoinativo = 1 THEN 'Sim' ELSE 'Não' END AS ativo");
            sqlBuilder.AppendLine("FROM unidade");

            // The WHERE is added only when a grupo is given, and empresa and filial are then
            // applied with it; with pGrupoFiltro null every unidade row is returned.
            if (pGrupoFiltro != null)
                sqlBuilder.AppendFormat(" WHERE grupo = {0} AND empresa = {1} AND filial = {2}", pGrupoFiltro, pEmpresaFiltro, pFilialFiltro);

            // The query runs through Generico with the connection passed in, not through an
            // instance of this class.
            return Generico.SelectByQueryString<DataTable>(pConnection, sqlBuilder.ToString());
        }

        /// <summary>
        /// Retorna as unidade ativas conforme grupo, empresa e filial selecionados
        /// </summary>
        /// <param name="pGrupo">Grupo para a seleção</param>
        /// <param name="pEmpresa">Empresa para a seleção</param>
        /// <param name="pFilial">Filial para a seleção</param>
        /// <param name="pUnidade">Unidade para a seleção (0 a ignora)</param>
        public List<DrateVio.Virtual.Types.Unidade> unidadeAtiva(int? pGrupo, int? pEmpresa, int? pFilial, int? pUnidade)
        {
            StringBuilder queryString = new StringBuilder();

            queryString.AppendLine(" SELECT ");
            queryString.AppendLine("\t* ");
            queryString.AppendLine(" FROM ");
            queryString.AppendLine("\tunidade ");
            queryString.AppendLine(" WHERE ");
            // Values are concatenated into the text; pGrupo 1 and pEmpresa 2 give grupo = 1
            // followed by AND empresa = 2.
            queryString.AppendLine("\tgrupo = " + pGrupo);
            queryString.AppendLine("\tAND empresa = " + pEmpresa);
            // Zero disables this filter. pFilial 0 gives (filial = 0 OR 0 = 0), which is true for
            // every row, while pFilial 3 gives (filial = 3 OR 3 = 0) and matches only filial 3.
            queryString.AppendLine("\tAND (filial = " + pFilial + " OR " + pFilial + " = 0) ");
            // The same zero rule applies to the unit code, so pUnidade 0 returns all active units
            // of the chosen filial, or of every filial when pFilial is also 0.
            queryString.AppendLine("\tAND (codigo = " + pUnidade + " OR " + pUnidade + " = 0) ");
            // Only rows with ativoinativo = 1 are returned, regardless of the other filters.
            queryString.AppendLine("\tAND ativoinativo = 1 ");

            // The type argument asks the instance's SelectByQueryString for the result as a List
            // of Unidade.
            return this.SelectByQueryString<List<DrateVio.Virtual.Types.Unidade>>(queryString.ToString());
        }
        #endregion
    }
}
