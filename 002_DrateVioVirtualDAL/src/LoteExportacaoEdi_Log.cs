/*
 * Reads and numbers the log rows of export batches in table LoteExportacaoEdi_log. A single entry
 * is found by group, company, batch sequence and log sequence, optionally loading only named
 * columns, while the list overload returns every log row of one batch. GeraSequencia takes the
 * next log number from fnc_sequence with every scope argument NULL, so the numbering is not split
 * by group or company.
 */
using Devart.Data.PostgreSql;
using DrateVio.Virtual.Types;
using System.Collections.Generic;
using System.Data;
using System.Text;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    public class LoteExportacaoEdi_Log : BaseDALFactory
    {
        public LoteExportacaoEdi_Log(PelvivioConnection pConexao)
            : base(pConexao)
        {
           this.Tabela = "LoteExportacaoEdi_log";
        }

        /// <summary>
        /// The conditions are joined with AND after the first one; a null or empty column list
        /// loads the whole row.
        /// </summary>
        public Types.LoteExportacaoEdi_Log Select(int pGrupo, int pEmpresa, int pSequencia, int pSequenciaLog, string[] pCamposCarregar)
        {
            StringBuilder xSql = new StringBuilder();
            xSql.AppendLine(ComandoSql.Where.Format("grupo", "int4", ComandoSql.OperadorRelacional.Igual, pGrupo));
            xSql.AppendLine(ComandoSql.Where.Format("empresa", "int4", ComandoSql.OperadorRelacional.Igual, pEmpresa, ComandoSql.OperadorLogico.AND));
            xSql.AppendLine(ComandoSql.Where.Format("sequencia", "int4", ComandoSql.OperadorRelacional.Igual, pSequencia, ComandoSql.OperadorLogico.AND));
            xSql.AppendLine(ComandoSql.Where.Format("sequencialog", "int4", ComandoSql.OperadorRelacional.Igual, pSequenciaLog, ComandoSql.OperadorLogico.AND));

            if (pCamposCarregar != null && pCamposCarregar.Length > 0)
                return base.Select<Types.LoteExportacaoEdi_Log>(xSql.ToString(), pCamposCarregar);
            else
                return base.Select<Types.LoteExportacaoEdi_Log>(xSql.ToString());
        }

        /// <summary>
        /// Forwards with a null column list, so the full row is read.
        /// </summary>
        public Types.LoteExportacaoEdi_Log Select(int pGrupo, int pEmpresa, int pSequencia, int pSequenciaLog)
        {
            return Select(pGrupo, pEmpresa, pSequencia, pSequenciaLog, null);
        }

        /// <summary>
        /// The scalar is cast directly to long, so the call throws if the function's result arrives
        /// as another numeric type.
        /// </summary>
        public long GeraSequencia()
        {
            string xSql = "SELECT fnc_sequence('LoteExportacaoEdi_log',NULL,NULL,NULL,NULL,NULL,NULL)";
            return (long)ExecuteScalar(xSql);
        }

        /// <summary>
        /// Leaves out the log sequence, so every log entry of the one batch is returned in a single
        /// list.
        /// </summary>
        public List<Types.LoteExportacaoEdi_Log> Select(int pGrupo, int pEmpresa, long pSequenciaLote)
        {
            ComandoSql.WhereCollection xWhere = new ComandoSql.WhereCollection();
            xWhere.Add("grupo", "int", ComandoSql.OperadorRelacional.Igual, pGrupo);
            xWhere.Add("empresa", "int", ComandoSql.OperadorRelacional.Igual, pEmpresa, ComandoSql.OperadorLogico.AND);
            xWhere.Add("sequencia", "int", ComandoSql.OperadorRelacional.Igual, pSequenciaLote, ComandoSql.OperadorLogico.AND);

            return base.Select<List<Types.LoteExportacaoEdi_Log>>(xWhere.ToString());
        }
    }
}
