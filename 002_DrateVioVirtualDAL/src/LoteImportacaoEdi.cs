/*
 * Reads, numbers and fills import batches in table loteimportacaoedi. Select finds one batch by
 * group, company and int8 sequence, always loading the full row. GeraSequencia draws the next
 * batch number per group and company from fnc_sequence. InsertRegistro stores each line of an
 * imported file in public.loteimportacaoedi_registro under the same group, company and sequence,
 * so a caller generates the sequence first and reuses it for every line.
 */
using Devart.Data.PostgreSql;
using DrateVio.Virtual.Types;
using System;
using System.Data;
using System.Text;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    public class LoteImportacaoEdi : BaseDALFactory
    {
        public LoteImportacaoEdi(PelvivioConnection pConexao)
            : base(pConexao)
        {
           this.Tabela = "loteimportacaoedi";
        }

        public Types.LoteImportacaoEdi Select(int pGrupo, int pEmpresa, long pSequencia)
        {
            StringBuilder xSql = new StringBuilder();
            xSql.AppendLine(ComandoSql.Where.Format("grupo", "int4", ComandoSql.OperadorRelacional.Igual, pGrupo));
            xSql.AppendLine(ComandoSql.Where.Format("empresa", "int4", ComandoSql.OperadorRelacional.Igual, pEmpresa, ComandoSql.OperadorLogico.AND));
            xSql.AppendLine(ComandoSql.Where.Format("sequencia", "int8", ComandoSql.OperadorRelacional.Igual, pSequencia, ComandoSql.OperadorLogico.AND));

            return base.Select<Types.LoteImportacaoEdi>(xSql.ToString());
        }

        /// <summary>
        /// Group and company go into the call as integer text; Convert.ToInt64 accepts any numeric
        /// scalar type.
        /// </summary>
        public long GeraSequencia(int pGrupo, int pEmpresa)
        {
            string xSql = "SELECT fnc_sequence('loteimportacaoedi', @Grupo, @Empresa,NULL,NULL,NULL,NULL)";
            xSql = xSql.Replace("@Grupo", pGrupo.ToString());
            xSql = xSql.Replace("@Empresa", pEmpresa.ToString());
            return Convert.ToInt64(ExecuteScalar(xSql));
        }

        /// <summary>
        /// Records one line of the batch's file (public.loteimportacaoedi_registro): its fields, by the
        /// names of the layout, as an hstore.
        /// </summary>
        public int InsertRegistro(int pGrupo, int pEmpresa, long pSequencia, int pLinha, string[] pCampos, string[] pValores)
        {
            // hstore pairs the i-th name with the i-th value, so both arrays must have the same
            // length, or PostgreSQL rejects the call. For example, names {cnpj, valor} with values
            // {123, 10.5} store cnpj=>123 and valor=>10.5.
            return ExecuteNonQuery("INSERT INTO public.loteimportacaoedi_registro (grupo, empresa, sequencia, linha, campos)" +
                                   " VALUES (@p0, @p1, @p2, @p3, hstore(@p4::text[], @p5::text[]))",
                                   pGrupo, pEmpresa, pSequencia, pLinha, pCampos, pValores);
        }
    }
}
