/*
 * Reads single composition rows of an electronic freight payment and hands out new numbers for the
 * table. Select builds an AND-joined where clause over grupo, empresa, sequencia and
 * sequenciacomposicao, and the base data-access class runs it and maps the row onto
 * Types.PagamentoEletronicoFrete_Composicao. GeraSequencia asks the database function fnc_sequence
 * for the next table-wide number, passing only the table name.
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
    public class PagamentoEletronicoFrete_Composicao: BaseDALFactory
    {
        public PagamentoEletronicoFrete_Composicao(PelvivioConnection pConexao) : base(pConexao)
        {
            Tabela = "pagamentoeletronicofrete_composicao";
        }
        
        
        public DrateVio.Virtual.Types.PagamentoEletronicoFrete_Composicao Select(System.Int32 pGrupo, System.Int32 pEmpresa, System.Int64 pSequencia, System.Int32 pSequenciaComposicao)
        {
            StringBuilder sql = new StringBuilder();
            
            // Only the first condition omits the logical operator, and each following one adds
            // AND, which keeps the generated text a valid chain of conditions.
            sql.AppendLine(DrateVio.Virtual.DAL.ComandoSql.Where.Format("grupo", "int4", DrateVio.Virtual.DAL.ComandoSql.OperadorRelacional.Igual,pGrupo));
            sql.AppendLine(DrateVio.Virtual.DAL.ComandoSql.Where.Format("empresa", "int4", DrateVio.Virtual.DAL.ComandoSql.OperadorRelacional.Igual,pEmpresa, DrateVio.Virtual.DAL.ComandoSql.OperadorLogico.AND));
            sql.AppendLine(DrateVio.Virtual.DAL.ComandoSql.Where.Format("sequencia", "int8", DrateVio.Virtual.DAL.ComandoSql.OperadorRelacional.Igual,pSequencia, DrateVio.Virtual.DAL.ComandoSql.OperadorLogico.AND));
            sql.AppendLine(DrateVio.Virtual.DAL.ComandoSql.Where.Format("sequenciacomposicao", "int4", DrateVio.Virtual.DAL.ComandoSql.OperadorRelacional.Igual,pSequenciaComposicao, DrateVio.Virtual.DAL.ComandoSql.OperadorLogico.AND));
            
            return base.Select<DrateVio.Virtual.Types.PagamentoEletronicoFrete_Composicao>(sql.ToString());
        }
        
        
        public Int64 GeraSequencia()
        {
            string sql = "SELECT fnc_sequence('pagamentoeletronicofrete_composicao',NULL,NULL,NULL,NULL,NULL,NULL)";
            
            // The unboxing cast succeeds only when the scalar arrives as a boxed long; any other
            // numeric type raises InvalidCastException.
            return (Int64)base.ExecuteScalar(sql);
        }
    }
}
