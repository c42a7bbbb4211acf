/*
 * Reads and numbers the parameter rows attached to export batches, in table
 * LoteExportacaoEdi_parametro. A row is keyed by group, company, batch sequence (compared as int8)
 * and parameter sequence. Select builds that key as an AND-joined filter and hands it to the
 * inherited Select, optionally with a column list. The list overload returns all parameters of one
 * batch, and GeraSequencia draws the next parameter number from fnc_sequence with no group or
 * company scope.
 */
using Devart.Data.PostgreSql;
using DrateVio.Virtual.Types;
using System.Collections.Generic;
using System.Data;
using System.Text;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    public class LoteExportacaoEdi_Parametro : BaseDALFactory
    {
        public LoteExportacaoEdi_Parametro(PelvivioConnection pConexao)
            : base(pConexao)
        {
           this.Tabela = "LoteExportacaoEdi_parametro";
        }

        /// <summary>
        /// Callers that pass null or an empty array get the whole row; otherwise only the named
        /// columns are requested.
        /// </summary>
        public Types.LoteExportacaoEdi_Parametro Select(int pGrupo, int pEmpresa, long pSequencia, int pSequenciaParametro, string[] pCamposCarregar)
        {
            StringBuilder xSql = new StringBuilder();
            xSql.AppendLine(ComandoSql.Where.Format("grupo", "int4", ComandoSql.OperadorRelacional.Igual, pGrupo));
            xSql.AppendLine(ComandoSql.Where.Format("empresa", "int4", ComandoSql.OperadorRelacional.Igual, pEmpresa, ComandoSql.OperadorLogico.AND));
            xSql.AppendLine(ComandoSql.Where.Format("sequencia", "int8", ComandoSql.OperadorRelacional.Igual, pSequencia, ComandoSql.OperadorLogico.AND));
            xSql.AppendLine(ComandoSql.Where.Format("sequenciaparametro", "int4", ComandoSql.OperadorRelacional.Igual, pSequenciaParametro, ComandoSql.OperadorLogico.AND));

            if (pCamposCarregar != null && pCamposCarregar.Length > 0)
                return base.Select<Types.LoteExportacaoEdi_Parametro>(xSql.ToString(), pCamposCarregar);
            else
                return base.Select<Types.LoteExportacaoEdi_Parametro>(xSql.ToString());
        }

        /// <summary>
        /// Forwards with a null column list, which takes the full-row branch.
        /// </summary>
        public Types.LoteExportacaoEdi_Parametro Select(int pGrupo, int pEmpresa, long pSequencia, int pSequenciaParametro)
        {
            return Select(pGrupo, pEmpresa, pSequencia, pSequenciaParametro, null);
        }

        /// <summary>
        /// All six scope arguments of fnc_sequence are NULL, and the scalar is cast straight to
        /// long.
        /// </summary>
        public long GeraSequencia()
        {
            string xSql = "SELECT fnc_sequence('LoteExportacaoEdi_parametro',NULL,NULL,NULL,NULL,NULL,NULL)";
            return (long)ExecuteScalar(xSql);
        }

        /// <summary>
        /// Omits the parameter sequence, so the list holds every parameter of the one batch.
        /// </summary>
        public List<Types.LoteExportacaoEdi_Parametro> Select(int pGrupo, int pEmpresa, long pSequenciaLote)
        {
            ComandoSql.WhereCollection xWhere = new ComandoSql.WhereCollection();
            xWhere.Add("grupo", "int", ComandoSql.OperadorRelacional.Igual, pGrupo);
            xWhere.Add("empresa", "int", ComandoSql.OperadorRelacional.Igual, pEmpresa, ComandoSql.OperadorLogico.AND);
            xWhere.Add("sequencia", "int", ComandoSql.OperadorRelacional.Igual, pSequenciaLote, ComandoSql.OperadorLogico.AND);

            return base.Select<List<Types.LoteExportacaoEdi_Parametro>>(xWhere.ToString());
        }
    }
}
