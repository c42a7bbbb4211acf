/*
 * Reads, numbers and counts export batch rows in public.loteexportacaoedi, each identified by
 * group, company and sequence. The Select overloads build an AND-joined filter on grupo, empresa
 * and sequencia and pass it to the inherited Select, optionally with the columns to load.
 * GeraSequencia asks the database function fnc_sequence for the next batch number within a group
 * and company. The BuscaSequenciaRemessa family counts the batches already recorded for one EDI
 * export, and every narrower overload forwards to the five-argument form with null for the filters
 * it leaves out.
 */
using Devart.Data.PostgreSql;
using DrateVio.Virtual.Types;
using System;
using System.Data;
using System.Text;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    public class LoteExportacaoEdi : BaseDALFactory
    {
        public LoteExportacaoEdi(PelvivioConnection pConexao)
            : base(pConexao)
        {
            this.Schema = "public";
            this.Tabela = "loteexportacaoedi";
        }

        /// <summary>
        /// The first condition carries no logical operator and each later one is joined with AND,
        /// each on its own line; a null or empty pCamposCarregar takes the branch without a column
        /// list.
        /// </summary>
        public Types.LoteExportacaoEdi Select(int pGrupo, int pEmpresa, long pSequencia, params string[] pCamposCarregar)
        {
            StringBuilder xSql = new StringBuilder();
            xSql.AppendLine(ComandoSql.Where.Format("grupo", "int4", ComandoSql.OperadorRelacional.Igual, pGrupo));
            xSql.AppendLine(ComandoSql.Where.Format("empresa", "int4", ComandoSql.OperadorRelacional.Igual, pEmpresa, ComandoSql.OperadorLogico.AND));
            xSql.AppendLine(ComandoSql.Where.Format("sequencia", "int8", ComandoSql.OperadorRelacional.Igual, pSequencia, ComandoSql.OperadorLogico.AND));

            if (pCamposCarregar != null && pCamposCarregar.Length > 0)
                return base.Select<Types.LoteExportacaoEdi>(xSql.ToString(), pCamposCarregar);
            else
                return base.Select<Types.LoteExportacaoEdi>(xSql.ToString());
        }

        /// <summary>
        /// The explicit null binds to the params array as a null array, so the call above loads the
        /// full row.
        /// </summary>
        public Types.LoteExportacaoEdi Select(int pGrupo, int pEmpresa, long pSequencia)
        {
            return Select(pGrupo, pEmpresa, pSequencia, null);
        }

        /// <summary>
        /// Group and company are written into the call as integer text, and the other four
        /// arguments of fnc_sequence stay NULL; Convert.ToInt64 accepts whatever numeric type the
        /// scalar comes back as.
        /// </summary>
        public long GeraSequencia(int pGrupo, int pEmpresa)
        {
            string xSql = "SELECT fnc_sequence('loteexportacaoedi', @Grupo, @Empresa,NULL,NULL,NULL,NULL)";
            xSql = xSql.Replace("@Grupo", pGrupo.ToString());
            xSql = xSql.Replace("@Empresa", pEmpresa.ToString());
            return Convert.ToInt64(ExecuteScalar(xSql));
        }

        public long BuscaSequenciaRemessa(int pGrupo, int pEmpresa, long pSequenciaEDI)
        {
            return BuscaSequenciaRemessa(pGrupo, pEmpresa, pSequenciaEDI, null, null);
        }

        public long BuscaSequenciaRemessa(int pGrupo, int pEmpresa, long pSequenciaEDI, DateTime? pData)
        {
            return BuscaSequenciaRemessa(pGrupo, pEmpresa, pSequenciaEDI, null, pData);
        }

        public long BuscaSequenciaRemessa(int pGrupo, int pEmpresa, long pSequenciaEDI, string pCnpjCpfCodigo)
        {
            return BuscaSequenciaRemessa(pGrupo, pEmpresa, pSequenciaEDI, pCnpjCpfCodigo, null);
        }

        /// <summary>
        /// Counts matching rows rather than reading a stored number, so the result is 0 when the
        /// export has no batch yet; for example, three earlier batches of EDI export 7 for the same
        /// code give 3. A null code or date simply drops that condition.
        /// </summary>
        public long BuscaSequenciaRemessa(int pGrupo, int pEmpresa, long pSequenciaEDI, string pCnpjCpfCodigo, DateTime? pData)
        {
            ComandoSql.WhereCollection xWhere = new ComandoSql.WhereCollection();
            xWhere.Add("grupo", "int", ComandoSql.OperadorRelacional.Igual, pGrupo);
            xWhere.Add("empresa", "int", ComandoSql.OperadorRelacional.Igual, pEmpresa, ComandoSql.OperadorLogico.AND);
            xWhere.Add("ediexportacao", "bigint", ComandoSql.OperadorRelacional.Igual, pSequenciaEDI, ComandoSql.OperadorLogico.AND);
            if (pCnpjCpfCodigo != null)
                xWhere.Add("cnpjcpfcodigo", "varchar", ComandoSql.OperadorRelacional.Igual, pCnpjCpfCodigo, ComandoSql.OperadorLogico.AND);
            // dtinc is cast to date so that a batch created at any time on the given day matches.
            if (pData.HasValue)
                xWhere.Add("dtinc::date", "date", ComandoSql.OperadorRelacional.Igual, pData, ComandoSql.OperadorLogico.AND);
            
            string xSql = "SELECT COUNT(1) FROM loteexportacaoedi WHERE " + xWhere.ToString();

            // COUNT yields a bigint in PostgreSQL, which is why the scalar can be cast directly to
            // long.
            return (long)this.ExecuteScalar(xSql);
        }

        /// <summary>
        /// Same count as BuscaSequenciaRemessa, but the date narrows it to a calendar month: both
        /// dtinc and pData are rendered as six-digit year-and-month text and compared as strings.
        /// Without a date, every batch of the EDI export is counted.
        /// </summary>
        public long BuscaSequenciaRemessaPorMes(int pGrupo, int pEmpresa, long pSequenciaEDI, DateTime? pData)
        {
            ComandoSql.WhereCollection xWhere = new ComandoSql.WhereCollection();
            xWhere.Add("grupo", "int", ComandoSql.OperadorRelacional.Igual, pGrupo);
            xWhere.Add("empresa", "int", ComandoSql.OperadorRelacional.Igual, pEmpresa, ComandoSql.OperadorLogico.AND);
            xWhere.Add("ediexportacao", "bigint", ComandoSql.OperadorRelacional.Igual, pSequenciaEDI, ComandoSql.OperadorLogico.AND);
            if (pData.HasValue)
                xWhere.Add("TO_CHAR(dtinc, 'YYYYMM')", "varchar", ComandoSql.OperadorRelacional.Igual, pData.Value.ToString("yyyyMM"), ComandoSql.OperadorLogico.AND);

            string xSql = "SELECT COUNT(1) FROM loteexportacaoedi WHERE " + xWhere.ToString();

            return (long)this.ExecuteScalar(xSql);
        }
    }
}
