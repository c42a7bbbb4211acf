/*
 * Loads a servicovirtualcontingencia_servico row keyed by a text codigo together with the integer
 * tipodocumento and servicodocumentoeletronico columns. It also obtains a new sequence value from
 * fnc_sequence without any grupo or empresa scope. Reads use the base class's generic Select on
 * the table named in the constructor, and the sequence uses ExecuteScalar.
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
    /// Classe de acesso aos dados para a tabela ServicoVirtualContingencia_Servico
    /// </summary>
    public class ServicoVirtualContingencia_Servico : BaseDALFactory
    {
        #region Construtores

        /// <summary>
        /// Contrutor da classe
        /// </summary>
        /// <param name="pConexao">Conexão de acesso a base de dados</param>
        public ServicoVirtualContingencia_Servico(PelvivioConnection pConexao) : base(pConexao)
        {
            Schema = "public";
            Tabela = "servicovirtualcontingencia_servico";
        }
        #endregion

        #region Métodos

        /// <summary>
        /// Seleciona o registro pela chave informada
        /// </summary>
        /// <param name="pCodigo">Codigo para filtro</param>
        /// <param name="pTipoDocumento">TipoDocumento para filtro</param>
        /// <param name="pServicoDocumentoEletronico">ServicoDocumentoEletronico para filtro</param>
        /// <param name="pCamposCarregar">Nome dos campos a serem carregados</param>
        public DrateVio.Virtual.Types.ServicoVirtualContingencia_Servico Select(string pCodigo, int pTipoDocumento, int pServicoDocumentoEletronico, params string[] pCamposCarregar)
        {
            StringBuilder stbWhereClause = new StringBuilder();
            // codigo is passed with type varchar, unlike the two integer columns that follow, and
            // all three must match.
            stbWhereClause.AppendLine(Where.Format("codigo", "varchar", ComandoSql.OperadorRelacional.Igual, pCodigo));
            stbWhereClause.AppendLine(Where.Format("tipodocumento", "int4", ComandoSql.OperadorRelacional.Igual, pTipoDocumento, ComandoSql.OperadorLogico.AND));
            stbWhereClause.AppendLine(Where.Format("servicodocumentoeletronico", "int4", ComandoSql.OperadorRelacional.Igual, pServicoDocumentoEletronico, ComandoSql.OperadorLogico.AND));
            // An empty or null field list loads every field.
            if (pCamposCarregar != null && pCamposCarregar.Length > 0)
            {
                return Select<DrateVio.Virtual.Types.ServicoVirtualContingencia_Servico>(stbWhereClause.ToString(), pCamposCarregar);
            }
            else
            {
                return Select<DrateVio.Virtual.Types.ServicoVirtualContingencia_Servico>(stbWhereClause.ToString());
            }
        }

        /// <summary>
        /// Seleciona o registro pela chave informada, carregando todos os campos
        /// </summary>
        public DrateVio.Virtual.Types.ServicoVirtualContingencia_Servico Select(string pCodigo, int pTipoDocumento, int pServicoDocumentoEletronico)
        {
            return Select(pCodigo, pTipoDocumento, pServicoDocumentoEletronico, null);
        }
        /// <summary>
        /// Gera a sequencia para a tabela
        /// </summary>
        public long GeraSequencia()
        {
            // All six arguments after the table name are NULL, so no grupo or empresa is sent with
            // the request.
            string strSQL = "" +
            "SELECT fnc_sequence('servicovirtualcontingencia_servico',NULL,NULL,NULL,NULL,NULL,NULL)";

            // Convert.ToInt64 accepts any numeric scalar the function returns; a boxed int 7
            // becomes 7L, where a direct (long) cast would throw.
            return Convert.ToInt64(ExecuteScalar(strSQL));
        }
        #endregion
    }
}
