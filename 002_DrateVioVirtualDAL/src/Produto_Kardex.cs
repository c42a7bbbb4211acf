/*
 * Loads one produto_kardex row by its five-column key of grupo, empresa, filial, unidade and
 * sequencia, through the generic Select inherited from BaseDALFactory. The caller can limit the
 * load to a list of fields. The constructor sets the public schema and the table name that the
 * base class queries. The shorter Select overload forwards to the full one with no field list.
 */
using System;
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
    /// Classe de acesso aos dados para a tabela Produto_Kardex
    /// </summary>
    public class Produto_Kardex : BaseDALFactory
    {
        #region Construtores

        /// <summary>
        /// Contrutor da classe
        /// </summary>
        /// <param name="pConexao">Conexão de acesso a base de dados</param>
        public Produto_Kardex(PelvivioConnection pConexao) : base(pConexao)
        {
            Schema = "public";
            Tabela = "produto_kardex";
        }
        #endregion

        #region Métodos

        /// <summary>
        /// Seleciona o registro pela chave informada
        /// </summary>
        /// <param name="pGrupo">Grupo para filtro</param>
        /// <param name="pEmpresa">Empresa para filtro</param>
        /// <param name="pFilial">Filial para filtro</param>
        /// <param name="pUnidade">Unidade para filtro</param>
        /// <param name="pSequencia">Sequencia para filtro</param>
        /// <param name="pCamposCarregar">Nome dos campos a serem carregados</param>
        public DrateVio.Virtual.Types.Produto_Kardex Select(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia, params string[] pCamposCarregar)
        {
            // All five key columns are always filtered; the first condition carries no logical
            // operator and the remaining four are joined with AND.
            StringBuilder stbWhereClause = new StringBuilder();
            stbWhereClause.AppendLine(Where.Format("grupo", "int4", ComandoSql.OperadorRelacional.Igual, pGrupo));
            stbWhereClause.AppendLine(Where.Format("empresa", "int4", ComandoSql.OperadorRelacional.Igual, pEmpresa, ComandoSql.OperadorLogico.AND));
            stbWhereClause.AppendLine(Where.Format("filial", "int4", ComandoSql.OperadorRelacional.Igual, pFilial, ComandoSql.OperadorLogico.AND));
            stbWhereClause.AppendLine(Where.Format("unidade", "int4", ComandoSql.OperadorRelacional.Igual, pUnidade, ComandoSql.OperadorLogico.AND));
            stbWhereClause.AppendLine(Where.Format("sequencia", "int4", ComandoSql.OperadorRelacional.Igual, pSequencia, ComandoSql.OperadorLogico.AND));
            // pCamposCarregar is a params array. A call with no field names gives an empty array
            // and a call passing null gives null, and both take the branch that loads every field.
            if (pCamposCarregar != null && pCamposCarregar.Length > 0)
            {
                return Select<DrateVio.Virtual.Types.Produto_Kardex>(stbWhereClause.ToString(), pCamposCarregar);
            }
            else
            {
                return Select<DrateVio.Virtual.Types.Produto_Kardex>(stbWhereClause.ToString());
            }
        }

        /// <summary>
        /// Seleciona o registro pela chave informada, carregando todos os campos
        /// </summary>
        public DrateVio.Virtual.Types.Produto_Kardex Select(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia)
        {
            // A literal null passed to a params string[] parameter binds to the array itself, so
            // pCamposCarregar arrives as null rather than as an array holding one null element.
            return Select(pGrupo, pEmpresa, pFilial, pUnidade, pSequencia, null);
        }
        /// <summary>
        /// Gera a sequencia para a tabela
        /// </summary>
        public long GeraSequencia()
        {
            throw new System.NotImplementedException("Não foi possivel gerar a sequência da tabela \"produto_kardex\": Sem sequencia");
        }
        #endregion
    }
}
