/*
 * Reads rows of produto_identificacao_estoque in two ways. The first is a single record located by
 * its ten-column key through the generic Select inherited from BaseDALFactory. The second is a
 * list of product description, sale value and quantity per package, built by a hand-written join
 * with produto and read row by row through a PostgreSQL data reader. The key lookup builds a WHERE
 * text with Where.Format and lets the base class run it against the table named in Tabela. The
 * listing bypasses that path and runs its own SQL on the instance's connection, so Tabela has no
 * effect on it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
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
    /// Classe de acesso aos dados para a tabela Produto_Identificacao_Estoque
    /// </summary>
    public class Produto_Identificacao_Estoque : BaseDALFactory
    {
        #region Construtores

        /// <summary>
        /// Contrutor da classe
        /// </summary>
        /// <param name="pConexao">Conexão de acesso a base de dados</param>
        public Produto_Identificacao_Estoque(PelvivioConnection pConexao)
            : base(pConexao)
        {
            // Only Tabela is assigned here; Schema stays as the base class leaves it.
            Tabela = "Produto_Identificacao_Estoque";
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Seleciona o registro pela chave informada
        /// </summary>
        /// <param name="pGrupo">Grupo para filtro</param>
        /// <param name="pEmpresa">Empresa para filtro</param>
        /// <param name="pProduto">Produto para filtro</param>
        /// <param name="pCor">Cor para filtro</param>
        /// <param name="pTamanho">Tamanho para filtro</param>
        /// <param name="pFilial">Filial para filtro</param>
        /// <param name="pUnidade">Unidade para filtro</param>
        /// <param name="pDepartamento">Departamento para filtro</param>
        /// <param name="pSecao">Secao para filtro</param>
        /// <param name="pLocalizacao">Localizacao para filtro</param>
        /// <param name="pCamposCarregar">Array com a lista de campos que deverão ser carregados</param>
        public DrateVio.Virtual.Types.Produto_Identificacao_Estoque Select(int pGrupo, int pEmpresa, String pProduto, int pCor, String pTamanho, int pFilial, int pUnidade, String pDepartamento, String pSecao, String pLocalizacao, string[] pCamposCarregar)
        {
            // All ten key columns are always added, so this method cannot match on a partial key;
            // every argument takes part in the filter.
            StringBuilder stbWhereClause = new StringBuilder();
            // Only the first condition is built without an OperadorLogico argument, and every
            // later one passes AND, so the filter is the conjunction of all key columns; the int4
            // or varchar type name travels with each value to Where.Format.
            stbWhereClause.AppendLine(Where.Format("grupo", "int4", ComandoSql.OperadorRelacional.Igual, pGrupo));
            stbWhereClause.AppendLine(Where.Format("empresa", "int4", ComandoSql.OperadorRelacional.Igual, pEmpresa, ComandoSql.OperadorLogico.AND));
            stbWhereClause.AppendLine(Where.Format("produto", "varchar", ComandoSql.OperadorRelacional.Igual, pProduto, ComandoSql.OperadorLogico.AND));
            stbWhereClause.AppendLine(Where.Format("cor", "int4", ComandoSql.OperadorRelacional.Igual, pCor, ComandoSql.OperadorLogico.AND));
            stbWhereClause.AppendLine(Where.Format("tamanho", "varchar", ComandoSql.OperadorRelacional.Igual, pTamanho, ComandoSql.OperadorLogico.AND));
            stbWhereClause.AppendLine(Where.Format("filial", "int4", ComandoSql.OperadorRelacional.Igual, pFilial, ComandoSql.OperadorLogico.AND));
            stbWhereClause.AppendLine(Where.Format("unidade", "int4", ComandoSql.OperadorRelacional.Igual, pUnidade, ComandoSql.OperadorLogico.AND));
            stbWhereClause.AppendLine(Where.Format("departamento", "varchar", ComandoSql.OperadorRelacional.Igual, pDepartamento, ComandoSql.OperadorLogico.AND));
            stbWhereClause.AppendLine(Where.Format("secao", "varchar", ComandoSql.OperadorRelacional.Igual, pSecao, ComandoSql.OperadorLogico.AND));
            stbWhereClause.AppendLine(Where.Format("localizacao", "varchar", ComandoSql.OperadorRelacional.Igual, pLocalizacao, ComandoSql.OperadorLogico.AND));
            // A null or empty field list takes the overload that loads every field; the
            // ten-argument overload below passes null and so always lands in the else branch.
            if (pCamposCarregar != null && pCamposCarregar.Length > 0)
            {
                return Select<DrateVio.Virtual.Types.Produto_Identificacao_Estoque>(stbWhereClause.ToString(), pCamposCarregar);
            }
            else
            {
                return Select<DrateVio.Virtual.Types.Produto_Identificacao_Estoque>(stbWhereClause.ToString());
            }
        }

        /// <summary>
        /// Seleciona o registro pela chave informada, carregando todos os campos
        /// </summary>
        public DrateVio.Virtual.Types.Produto_Identificacao_Estoque Select(int pGrupo, int pEmpresa, String pProduto, int pCor, String pTamanho, int pFilial, int pUnidade, String pDepartamento, String pSecao, String pLocalizacao)
        {
            return Select(pGrupo, pEmpresa, pProduto, pCor, pTamanho, pFilial, pUnidade, pDepartamento, pSecao, pLocalizacao, null);
        }
        /// <summary>
        /// Sem sequencia
        /// </summary>
        public long GeraSequencia()
        {
            string strSQL = "" +
            "SELECT Sem sequencia";
            return (long)(ExecuteScalar(strSQL));
        }

        /// <summary>
        /// SELECT para listagem de produtos disponiveis no estoque de identificação
        /// </summary>
        /// <param name="pGrupo">Identificação do grupo da tabela</param>
        /// <param name="pEmpresa">Identificação da empresa da tabela</param>
        /// <param name="pFilial">Identificação da filial da tabela</param>
        /// <param name="pUnidade">Identificação da unidade da tabela</param>
        /// <param name="whereClause">Filtro para obtenção dos registros</param>
        public List<DrateVio.Virtual.Types.Produto_Identificacao_Estoque> Select(int pGrupo, int pEmpresa, int pFilial, int pUnidade, string whereClause)
        {
            // The list starts empty and is returned empty when no row matches.
            List<DrateVio.Virtual.Types.Produto_Identificacao_Estoque> lstProdutoIdentEstoq = new List<DrateVio.Virtual.Types.Produto_Identificacao_Estoque>();
            StringBuilder stbSQL = new StringBuilder();

            stbSQL.Append("SELECT ");
            stbSQL.Append("p.descricao, ");
            stbSQL.Append("pie.valorvenda, ");
            stbSQL.Append("pie.quantidadeporembalagem ");
            stbSQL.Append("FROM produto_identificacao_estoque pie ");
            // The join also matches grupo and empresa, so a product code that exists in several
            // companies pairs only with its own company's produto row. Because both tables have
            // grupo and empresa columns, conditions passed in whereClause should qualify those
            // columns with the pie or p alias.
            stbSQL.Append("JOIN produto p ON p.codigo = pie.produto AND pie.grupo = p.grupo AND pie.empresa = p.empresa ");
            // These four scope filters are always applied, with the integers formatted into the
            // text; for example 1, 2, 3, 4 gives WHERE pie.grupo = 1 AND pie.empresa = 2 AND
            // pie.filial = 3 AND pie.unidade = 4.
            stbSQL.AppendFormat("WHERE pie.grupo = {0} AND pie.empresa = {1} AND pie.filial = {2} AND pie.unidade = {3} ", pGrupo, pEmpresa, pFilial, pUnidade);
            
            // The extra condition is appended verbatim after AND, so it must be a complete SQL
            // boolean expression; a null or empty value adds nothing.
            if (!string.IsNullOrEmpty(whereClause))
            {
                stbSQL.AppendFormat("AND {0} ", whereClause);
            }

            try
            {
                // The using statement has no braces, so it covers the while loop that follows, and
                // the reader is disposed when the loop ends or throws.
                using (PgSqlDataReader pgDataReader = Generico.SelectByQueryString<PgSqlDataReader>(this.PelvivioConection, stbSQL.ToString()))

                while (pgDataReader.Read())
                {
                    // Only the three selected columns are assigned; any other property of each
                    // returned object stays as the type's constructor leaves it.
                    DrateVio.Virtual.Types.Produto_Identificacao_Estoque prodIdentEstoq = new DrateVio.Virtual.Types.Produto_Identificacao_Estoque()
                    {
                        Descricao = Convert.ToString(pgDataReader["descricao"]),
                        ValorVenda = Convert.ToDecimal(pgDataReader["valorvenda"])
                    };
                    // quantidadeporembalagem may be NULL, so it is assigned only for non-null
                    // values, because Convert.ToInt32 on DBNull throws InvalidCastException.
                    if (Convert.IsDBNull(pgDataReader["quantidadeporembalagem"]) == false)
                    {
                        prodIdentEstoq.QuantidadePorEmbalagem = (Convert.ToInt32(pgDataReader["quantidadeporembalagem"]));
                    }

                    lstProdutoIdentEstoq.Add(prodIdentEstoq);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return lstProdutoIdentEstoq;
        }
        #endregion
    }
}
