/*
 * Loads one trajeto row by grupo, empresa and codigo through the base class's generic Select. It
 * also asks fnc_sequence for a new value within a grupo and empresa. The constructor sets the
 * public schema and the trajeto table as the target. The two Select overloads differ only in
 * whether a field list is passed.
 */
using System;
using System.Text;
using System.Data.SqlClient;

using DrateVio.Virtual.Types;
using DrateVio.Virtual.DAL;
using DrateVio.Virtual.DAL.ComandoSql;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    /// <summary>
    /// Classe de acesso aos dados para a tabela Trajeto
    /// </summary>
    public class Trajeto : BaseDALFactory
    {
        #region Construtores

        /// <summary>
        /// Contrutor da classe
        /// </summary>
        /// <param name="pConexao">Conexão de acesso a base de dados</param>
        public Trajeto(PelvivioConnection pConexao) : base(pConexao)
        {
            Schema = "public";
            Tabela = "trajeto";
        }
        #endregion

        #region Métodos

        /// <summary>
        /// Seleciona o registro pela chave informada
        /// </summary>
        /// <param name="pGrupo">Grupo para filtro</param>
        /// <param name="pEmpresa">Empresa para filtro</param>
        /// <param name="pCodigo">Codigo para filtro</param>
        /// <param name="pCamposCarregar">Nome dos campos a serem carregados</param>
        public DrateVio.Virtual.Types.Trajeto Select(int pGrupo, int pEmpresa, int pCodigo, params string[] pCamposCarregar)
        {
            StringBuilder stbWhereClause = new StringBuilder();
            // grupo opens the filter, and empresa and codigo follow with AND, so all three must
            // match.
            stbWhereClause.AppendLine(Where.Format("grupo", "int4", ComandoSql.OperadorRelacional.Igual, pGrupo));
            stbWhereClause.AppendLine(Where.Format("empresa", "int4", ComandoSql.OperadorRelacional.Igual, pEmpresa, ComandoSql.OperadorLogico.AND));
            stbWhereClause.AppendLine(Where.Format("codigo", "int4", ComandoSql.OperadorRelacional.Igual, pCodigo, ComandoSql.OperadorLogico.AND));
            // An empty or null field list means all fields are loaded.
            if (pCamposCarregar != null && pCamposCarregar.Length > 0)
            {
                return Select<DrateVio.Virtual.Types.Trajeto>(stbWhereClause.ToString(), pCamposCarregar);
            }
            else
            {
                return Select<DrateVio.Virtual.Types.Trajeto>(stbWhereClause.ToString());
            }
        }

        /// <summary>
        /// Seleciona o registro pela chave informada, carregando todos os campos
        /// </summary>
        public DrateVio.Virtual.Types.Trajeto Select(int pGrupo, int pEmpresa, int pCodigo)
        {
            return Select(pGrupo, pEmpresa, pCodigo, null);
        }
        /// <summary>
        /// Gera a sequencia para a tabela
        /// </summary>
        public long GeraSequencia(int pGrupo, int pEmpresa)
        {
            string strSQL = "" +
            "SELECT fnc_sequence('trajeto', @Grupo, @Empresa,NULL,NULL,NULL,NULL)";
            // Grupo 4 and empresa 1 turn the text into SELECT fnc_sequence('trajeto', 4,
            // 1,NULL,NULL,NULL,NULL).
            strSQL = strSQL.Replace("@Grupo", pGrupo.ToString());
            strSQL = strSQL.Replace("@Empresa", pEmpresa.ToString());
            // Convert.ToInt64 converts whatever numeric type the function returns, instead of
            // requiring an exact Int64 box.
            return Convert.ToInt64(ExecuteScalar(strSQL));
        }
        #endregion
    }
}
