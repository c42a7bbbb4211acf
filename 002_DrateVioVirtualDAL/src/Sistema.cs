/*
 * Reads a Sistema row by its sequencia key through the inherited generic Select, and fetches a
 * sequence value from fnc_sequence with no scope.
 */
using System.Text;
using System.Data.SqlClient;

using DrateVio.Virtual.Types;
using DrateVio.Virtual.DAL;
using DrateVio.Virtual.DAL.ComandoSql;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    /// <summary>
    /// Classe de acesso aos dados para a tabela Sistema
    /// </summary>
    public class Sistema : BaseDALFactory
    {
        #region Construtores

        /// <summary>
        /// Contrutor da classe
        /// </summary>
        /// <param name="pConexao">Conexão de acesso a base de dados</param>
        public Sistema(PelvivioConnection pConexao) : base(pConexao)
        {
            Schema = "public";
            Tabela = "Sistema";
        }
        #endregion

        #region Métodos

        /// <summary>
        /// Seleciona o registro pela chave informada
        /// </summary>
        /// <param name="pSequencia">Sequencia para filtro</param>
        /// <param name="pCamposCarregar">Nome dos campos a serem carregados</param>
        public DrateVio.Virtual.Types.Sistema Select(int pSequencia, params string[] pCamposCarregar)
        {
            StringBuilder stbWhereClause = new StringBuilder();
            // The single key condition needs no logical operator.
            stbWhereClause.AppendLine(Where.Format("sequencia", "int4", ComandoSql.OperadorRelacional.Igual, pSequencia));
            // Null, or a call with no field names, loads all fields.
            if (pCamposCarregar != null && pCamposCarregar.Length > 0)
            {
                return Select<DrateVio.Virtual.Types.Sistema>(stbWhereClause.ToString(), pCamposCarregar);
            }
            else
            {
                return Select<DrateVio.Virtual.Types.Sistema>(stbWhereClause.ToString());
            }
        }

        /// <summary>
        /// Seleciona o registro pela chave informada, carregando todos os campos
        /// </summary>
        public DrateVio.Virtual.Types.Sistema Select(int pSequencia)
        {
            return Select(pSequencia, null);
        }
        /// <summary>
        /// Gera a sequencia para a tabela
        /// </summary>
        public long GeraSequencia()
        {
            // The table name is passed in the same capitalisation as Tabela, and all six scope
            // arguments are NULL.
            string strSQL = "" +
            "SELECT fnc_sequence('Sistema',NULL,NULL,NULL,NULL,NULL,NULL)";
            // The cast unboxes directly, so the scalar must be a boxed Int64.
            return (long)(ExecuteScalar(strSQL));
        }
        #endregion
    }
}
