/*
 * Reads and numbers the log rows of import batches in table loteimportacaoedi_log. Select looks up
 * one entry by group, company, batch sequence and log sequence, joined with AND and loading the
 * full row. GeraSequencia draws the next log number from fnc_sequence with every scope argument
 * NULL and casts it straight to long.
 */
using Devart.Data.PostgreSql;
using DrateVio.Virtual.Types;
using System.Data;
using System.Text;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    public class LoteImportacaoEdi_Log : BaseDALFactory
    {
        public LoteImportacaoEdi_Log(PelvivioConnection pConexao)
            : base(pConexao)
        {
           this.Tabela = "loteimportacaoedi_log";
        }

        /// <summary>
        /// This Select has no column-list form, so every column is requested.
        /// </summary>
        public Types.LoteImportacaoEdi_Log Select(int pGrupo, int pEmpresa, int pSequencia, int pSequenciaLog)
        {
            StringBuilder xSql = new StringBuilder();
            xSql.AppendLine(ComandoSql.Where.Format("grupo", "int4", ComandoSql.OperadorRelacional.Igual, pGrupo));
            xSql.AppendLine(ComandoSql.Where.Format("empresa", "int4", ComandoSql.OperadorRelacional.Igual, pEmpresa, ComandoSql.OperadorLogico.AND));
            xSql.AppendLine(ComandoSql.Where.Format("sequencia", "int4", ComandoSql.OperadorRelacional.Igual, pSequencia, ComandoSql.OperadorLogico.AND));
            xSql.AppendLine(ComandoSql.Where.Format("sequencialog", "int4", ComandoSql.OperadorRelacional.Igual, pSequenciaLog, ComandoSql.OperadorLogico.AND));

            return base.Select<Types.LoteImportacaoEdi_Log>(xSql.ToString());
        }

        public long GeraSequencia()
        {
            string xSql = "SELECT fnc_sequence('loteimportacaoedi_log',NULL,NULL,NULL,NULL,NULL,NULL)";
            return (long)ExecuteScalar(xSql);
        }
    }
}
