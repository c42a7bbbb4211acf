/*
 * Reads one tipodocumento row by its integer codigo through the inherited generic Select. It
 * always loads every field, because this class has no field-list overload.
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
    /// Classe de acesso aos dados para a tabela TipoDocumento
    /// </summary>
    public class TipoDocumento : BaseDALFactory
    {
        #region Construtores

        /// <summary>
        /// Contrutor da classe
        /// </summary>
        /// <param name="pConexao">Conexão de acesso a base de dados</param>
        public TipoDocumento(PelvivioConnection pConexao) : base(pConexao)
        {
            // Only Tabela is set; Schema stays as the base class leaves it.
            Tabela = "tipodocumento";
        }
        #endregion

        #region Métodos

        /// <summary>
        /// Seleciona o registro pela chave informada
        /// </summary>
        /// <param name="pCodigo">Codigo para filtro</param>
        public DrateVio.Virtual.Types.TipoDocumento Select(int pCodigo)
        {
            // The single condition on codigo needs no logical operator, and its text goes straight
            // to the base Select.
            StringBuilder stbWhereClause = new StringBuilder();
            stbWhereClause.AppendLine(Where.Format("codigo", "int4", ComandoSql.OperadorRelacional.Igual, pCodigo));
            return Select<DrateVio.Virtual.Types.TipoDocumento>(stbWhereClause.ToString());
        }

        /// <summary>
        /// Gera a sequencia para a tabela
        /// </summary>
        public long GeraSequencia()
        {
            string strSQL = "" +
            "SELECT Sem sequencia";
            return (long)(ExecuteScalar(strSQL));
        }
        #endregion
    }
}
