/*
 * Reads and numbers the file records of an electronic freight payment. Each record is keyed by
 * grupo, empresa and sequencia plus its own file number. Queries are built as where-clause text
 * and handed to the base data-access class, which runs them on the connection given to the
 * constructor and maps rows onto Types.PagamentoEletronicoFrete_Arquivo. Two numbering schemes sit
 * side by side: a table-wide number from the database function fnc_sequence, and a per-payment
 * file number computed from the highest existing one.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text;
using DrateVio.Virtual.DAL.BancoDados;
using DrateVio.Virtual.DAL.ComandoSql;
using DrateVio.Virtual.Types.DbTypes;
using DrateVio.Virtual.OpenAccess;
using Devart.Data.PostgreSql;
using DrateVio.Virtual.DAL.Dominio;
using DrateVio.Virtual.DAL.Variaveis;
using DrateVio.Virtual.Types;
        
namespace DrateVio.Virtual.DAL
{
    public class PagamentoEletronicoFrete_Arquivo: BaseDALFactory
    {
        public PagamentoEletronicoFrete_Arquivo(PelvivioConnection pConexao) : base(pConexao)
        {
            // Tabela names the table that the inherited Select and Exists calls act on; unlike
            // Pais and ParaDa, no Schema is set here.
            Tabela = "pagamentoeletronicofrete_arquivo";
        }
        
        
        public DrateVio.Virtual.Types.PagamentoEletronicoFrete_Arquivo Select(System.Int32 pGrupo, System.Int32 pEmpresa, System.Int64 pSequencia, System.Int32 pSequenciaArquivo)
        {
            StringBuilder sql = new StringBuilder();
            
            // The first condition carries no logical operator and each later one is joined with
            // AND, so the text reads as one conjunction over the full four-column key.
            sql.AppendLine(DrateVio.Virtual.DAL.ComandoSql.Where.Format("grupo", "int4", DrateVio.Virtual.DAL.ComandoSql.OperadorRelacional.Igual,pGrupo));
            sql.AppendLine(DrateVio.Virtual.DAL.ComandoSql.Where.Format("empresa", "int4", DrateVio.Virtual.DAL.ComandoSql.OperadorRelacional.Igual,pEmpresa, DrateVio.Virtual.DAL.ComandoSql.OperadorLogico.AND));
            sql.AppendLine(DrateVio.Virtual.DAL.ComandoSql.Where.Format("sequencia", "int8", DrateVio.Virtual.DAL.ComandoSql.OperadorRelacional.Igual,pSequencia, DrateVio.Virtual.DAL.ComandoSql.OperadorLogico.AND));
            sql.AppendLine(DrateVio.Virtual.DAL.ComandoSql.Where.Format("sequenciaarquivo", "int4", DrateVio.Virtual.DAL.ComandoSql.OperadorRelacional.Igual,pSequenciaArquivo, DrateVio.Virtual.DAL.ComandoSql.OperadorLogico.AND));
            
            return base.Select<DrateVio.Virtual.Types.PagamentoEletronicoFrete_Arquivo>(sql.ToString());
        }
        
        
        public Int64 GeraSequencia()
        {
            // The table name is the only real argument, and the six remaining slots are sent as
            // NULL. The (Int64) unboxing cast below works only when the scalar comes back as a
            // boxed long; any other numeric type throws InvalidCastException.
            string sql = "SELECT fnc_sequence('pagamentoeletronicofrete_arquivo',NULL,NULL,NULL,NULL,NULL,NULL)";
            
            return (Int64)base.ExecuteScalar(sql);
        }
        
            /// <summary>
        /// Verifica se exisitem arquivos gerados para a sequencia e o tipo de processamento informado
        /// </summary>
        /// <param name="pGrupo"></param>
        /// <param name="pEmpresa"></param>
        /// <param name="pSequenciaPEF"></param>
        /// <param name="pTipoProcessamento"></param>
        /// <returns>Boo /True se exisitir Arquivos</returns>
        public new bool Exists(int pGrupo, int pEmpresa, long pSequenciaPEF, int pTipoProcessamento)
        {
            // The new modifier hides the inherited Exists, while the return line still reaches the
            // base overload that takes where text. pSequenciaPEF filters the sequencia column and
            // pTipoProcessamento filters the operacao column.
            var sqlBuilder = new WhereCollection();
            sqlBuilder.Add("grupo", "int", OperadorRelacional.Igual, pGrupo);
            sqlBuilder.Add("empresa", "int", OperadorRelacional.Igual, pEmpresa, OperadorLogico.AND);
            sqlBuilder.Add("sequencia", "bigint", OperadorRelacional.Igual, pSequenciaPEF, OperadorLogico.AND);
            sqlBuilder.Add("operacao", "int", OperadorRelacional.Igual, pTipoProcessamento, OperadorLogico.AND);

            return Exists(sqlBuilder.ToString());
        }

        /// <summary>
        /// Busca a sequencia dos arquivos referente a determinada Sequencia de PagamentoEletronico
        /// </summary>
        /// <param name="pGrupo"></param>
        /// <param name="pEmpresa"></param>
        /// <param name="pSequenciaPEF"></param>
        /// <returns></returns>
        public int GeraSequencia(int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            var sqlBuilder = new WhereCollection();
            sqlBuilder.Add("grupo", "int", OperadorRelacional.Igual, pGrupo);
            sqlBuilder.Add("empresa", "int", OperadorRelacional.Igual, pEmpresa, OperadorLogico.AND);
            sqlBuilder.Add("sequencia", "bigint", OperadorRelacional.Igual, pSequenciaPEF, OperadorLogico.AND);

            StringBuilder sql = new StringBuilder();
            // COALESCE turns the empty MAX of a payment with no files into 0, so the first file
            // gets 1. With files numbered 1, 2 and 4 the result is 5: one past the highest, not
            // the first gap.
            sql.AppendLine("SELECT COALESCE(MAX(Sequenciaarquivo),0) + 1");
            sql.AppendLine("FROM PagamentoEletronicoFrete_Arquivo");
            sql.AppendLine("WHERE ").AppendLine(sqlBuilder.ToString());

            // Convert.ToInt32 accepts whatever numeric type the driver returns for the expression,
            // unlike the unboxing cast in the parameterless overload.
            return System.Convert.ToInt32(base.ExecuteScalar(sql.ToString()));
        }
    }
}
