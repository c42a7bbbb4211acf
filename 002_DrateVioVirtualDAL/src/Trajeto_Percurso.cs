/*
 * Reads trajeto_percurso rows, which are keyed by grupo, empresa, trajeto and sequencia. One
 * overload loads a single percurso by the full key, and another loads every percurso of a trajeto
 * as a list. Both build their filter with Where.Format and run it through the generic Select
 * inherited from BaseDALFactory. They differ only in the type argument and the sequencia
 * condition. The number of leading int arguments a caller passes decides, through overload
 * resolution, whether a record or a list comes back.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;

using DrateVio.Virtual.Types;
using DrateVio.Virtual.DAL;
using DrateVio.Virtual.DAL.ComandoSql;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    /// <summary>
    /// Classe de acesso aos dados para a tabela Trajeto_Percurso
    /// </summary>
    public class Trajeto_Percurso : BaseDALFactory
    {
        #region Construtores

        /// <summary>
        /// Contrutor da classe
        /// </summary>
        /// <param name="pConexao">Conexão de acesso a base de dados</param>
        public Trajeto_Percurso(PelvivioConnection pConexao) : base(pConexao)
        {
            Schema = "public";
            Tabela = "trajeto_percurso";
        }
        #endregion

        #region Métodos

        /// <summary>
        /// Seleciona o registro pela chave informada
        /// </summary>
        /// <param name="pGrupo">Grupo para filtro</param>
        /// <param name="pEmpresa">Empresa para filtro</param>
        /// <param name="pTrajeto">Trajeto para filtro</param>
        /// <param name="pSequencia">Sequencia para filtro</param>
        /// <param name="pCamposCarregar">Nome dos campos a serem carregados</param>
        public DrateVio.Virtual.Types.Trajeto_Percurso Select(int pGrupo, int pEmpresa, int pTrajeto, int pSequencia, params string[] pCamposCarregar)
        {
            // The filter uses the full key, including sequencia, joined with AND after grupo.
            StringBuilder stbWhereClause = new StringBuilder();
            stbWhereClause.AppendLine(Where.Format("grupo", "int4", ComandoSql.OperadorRelacional.Igual, pGrupo));
            stbWhereClause.AppendLine(Where.Format("empresa", "int4", ComandoSql.OperadorRelacional.Igual, pEmpresa, ComandoSql.OperadorLogico.AND));
            stbWhereClause.AppendLine(Where.Format("trajeto", "int4", ComandoSql.OperadorRelacional.Igual, pTrajeto, ComandoSql.OperadorLogico.AND));
            stbWhereClause.AppendLine(Where.Format("sequencia", "int4", ComandoSql.OperadorRelacional.Igual, pSequencia, ComandoSql.OperadorLogico.AND));
            if (pCamposCarregar != null && pCamposCarregar.Length > 0)
            {
                return Select<DrateVio.Virtual.Types.Trajeto_Percurso>(stbWhereClause.ToString(), pCamposCarregar);
            }
            else
            {
                return Select<DrateVio.Virtual.Types.Trajeto_Percurso>(stbWhereClause.ToString());
            }
        }

        /// <summary>
        /// Seleciona os percursos do trajeto informado
        /// </summary>
        /// <param name="pGrupo">Grupo para filtro</param>
        /// <param name="pEmpresa">Empresa para filtro</param>
        /// <param name="pTrajeto">Trajeto para filtro</param>
        /// <param name="pCamposCarregar">Array com a lista de campos que deverão ser carregados</param>
        public List<DrateVio.Virtual.Types.Trajeto_Percurso> Select(int pGrupo, int pEmpresa, int pTrajeto, params string[] pCamposCarregar)
        {
            // This is the same filter without sequencia, so every percurso of the trajeto matches.
            // Select(g, e, t) or Select(g, e, t, "campo") reaches this list method, while
            // Select(g, e, t, s) with a fourth int reaches a single-record overload, because an
            // int cannot fill the string[] parameter.
            StringBuilder stbWhereClause = new StringBuilder();
            stbWhereClause.AppendLine(Where.Format("grupo", "int4", ComandoSql.OperadorRelacional.Igual, pGrupo));
            stbWhereClause.AppendLine(Where.Format("empresa", "int4", ComandoSql.OperadorRelacional.Igual, pEmpresa, ComandoSql.OperadorLogico.AND));
            stbWhereClause.AppendLine(Where.Format("trajeto", "int4", ComandoSql.OperadorRelacional.Igual, pTrajeto, ComandoSql.OperadorLogico.AND));
            if (pCamposCarregar != null && pCamposCarregar.Length > 0)
            {
                // The type argument is the list type itself, and the base Select returns it as
                // this method's result.
                return Select<List<DrateVio.Virtual.Types.Trajeto_Percurso>>(stbWhereClause.ToString(), pCamposCarregar);
            }
            else
            {
                return Select<List<DrateVio.Virtual.Types.Trajeto_Percurso>>(stbWhereClause.ToString());
            }
        }

        /// <summary>
        /// Seleciona o registro pela chave informada, carregando todos os campos
        /// </summary>
        public DrateVio.Virtual.Types.Trajeto_Percurso Select(int pGrupo, int pEmpresa, int pTrajeto, int pSequencia)
        {
            // The null binds to the params array of the five-parameter overload, because the
            // fourth argument is an int and cannot open the list overload's string[].
            return Select(pGrupo, pEmpresa, pTrajeto, pSequencia, null);
        }
        /// <summary>
        /// Sem sequencia
        /// </summary>
        public long GeraSequencia()
        {
            throw new System.NotImplementedException("Não foi possivel gerar a sequência da tabela \"trajeto_percurso\": Sem sequencia");
        }
        #endregion
    }
}
