/*
 * Loads one servicodocumentoeletronico row by its single integer codigo through the inherited
 * generic Select, either with all fields or with a chosen subset. The key has no grupo or empresa
 * part, so codigo alone identifies the row.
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
    /// Classe de acesso aos dados para a tabela ServicoDocumentoEletronico
    /// </summary>
    public class ServicoDocumentoEletronico : BaseDALFactory
    {
        #region Construtores

        /// <summary>
        /// Contrutor da classe
        /// </summary>
        /// <param name="pConexao">Conexão de acesso a base de dados</param>
        public ServicoDocumentoEletronico(PelvivioConnection pConexao) : base(pConexao)
        {
            Schema = "public";
            Tabela = "servicodocumentoeletronico";
        }
        #endregion

        #region Métodos

        /// <summary>
        /// Seleciona o registro pela chave informada
        /// </summary>
        /// <param name="pCodigo">Codigo para filtro</param>
        /// <param name="pCamposCarregar">Nome dos campos a serem carregados</param>
        public DrateVio.Virtual.Types.ServicoDocumentoEletronico Select(int pCodigo, string[] pCamposCarregar)
        {
            // There is only one condition, so it carries no logical operator.
            StringBuilder stbWhereClause = new StringBuilder();
            stbWhereClause.AppendLine(Where.Format("codigo", "int4", ComandoSql.OperadorRelacional.Igual, pCodigo));
            // Here pCamposCarregar is a plain array, not params, so callers must build the array
            // themselves; null or an empty array loads all fields.
            if (pCamposCarregar != null && pCamposCarregar.Length > 0)
            {
                return Select<DrateVio.Virtual.Types.ServicoDocumentoEletronico>(stbWhereClause.ToString(), pCamposCarregar);
            }
            else
            {
                return Select<DrateVio.Virtual.Types.ServicoDocumentoEletronico>(stbWhereClause.ToString());
            }
        }

        /// <summary>
        /// Seleciona o registro pela chave informada, carregando todos os campos
        /// </summary>
        public DrateVio.Virtual.Types.ServicoDocumentoEletronico Select(int pCodigo)
        {
            // The null converts to string[], so this call resolves to the two-parameter overload;
            // callers passing a single int reach this one-argument overload.
            return Select(pCodigo, null);
        }
        /// <summary>
        /// Gera a sequencia para a tabela
        /// </summary>
        public long GeraSequencia()
        {
            throw new System.NotImplementedException("Não foi possivel gerar a sequência da tabela \"servicodocumentoeletronico\": Sem sequencia");
        }
        #endregion
    }
}
