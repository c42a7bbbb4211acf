/*
 * Reads stop records keyed by grupo, empresa and codigo from public.parada and hands out the next
 * number for them. Select turns the key into an AND-joined where clause for the base data-access
 * class and can limit the loaded columns. GeraSequencia asks the database function fnc_sequence
 * for a number scoped to the given grupo and empresa.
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
    public class ParaDa: BaseDALFactory
    {
        public ParaDa(PelvivioConnection pConexao) : base(pConexao)
        {
            Schema = "public";
            Tabela = "parada";
        }
        
        
        public DrateVio.Virtual.Types.ParaDa Select(System.Int32 pGrupo, System.Int32 pEmpresa, System.Int32 pCodigo, params string[] pCamposCarregar)
        {
            StringBuilder sql = new StringBuilder();
            
            sql.AppendLine(DrateVio.Virtual.DAL.ComandoSql.Where.Format("grupo", "int4", DrateVio.Virtual.DAL.ComandoSql.OperadorRelacional.Igual,pGrupo));
            sql.AppendLine(DrateVio.Virtual.DAL.ComandoSql.Where.Format("empresa", "int4", DrateVio.Virtual.DAL.ComandoSql.OperadorRelacional.Igual,pEmpresa, DrateVio.Virtual.DAL.ComandoSql.OperadorLogico.AND));
            sql.AppendLine(DrateVio.Virtual.DAL.ComandoSql.Where.Format("codigo", "int4", DrateVio.Virtual.DAL.ComandoSql.OperadorRelacional.Igual,pCodigo, DrateVio.Virtual.DAL.ComandoSql.OperadorLogico.AND));
            
            // Only a non-empty column list narrows the load; null, as sent by the three-argument
            // overload, loads the whole row.
            if(pCamposCarregar != null && pCamposCarregar.Length > 0)
            {
                return base.Select<DrateVio.Virtual.Types.ParaDa>(sql.ToString(),pCamposCarregar);
            }
            
            return base.Select<DrateVio.Virtual.Types.ParaDa>(sql.ToString());
        }
        
        public DrateVio.Virtual.Types.ParaDa Select(System.Int32 pGrupo, System.Int32 pEmpresa, System.Int32 pCodigo)
        {
            return Select(pGrupo, pEmpresa, pCodigo, null);
        }
        
        
        public Int64 GeraSequencia(System.Int32 pGrupo, System.Int32 pEmpresa)
        {
            string sql = "SELECT fnc_sequence('parada', @Grupo, @Empresa,NULL,NULL,NULL,NULL)";
            
            // The placeholders are replaced by the integers' text before the call. With grupo 3
            // and empresa 12 the query becomes fnc_sequence('parada', 3, 12, NULL, NULL, NULL,
            // NULL).
            sql = sql.Replace("@Grupo", pGrupo.ToString());
            sql = sql.Replace("@Empresa", pEmpresa.ToString());
            // Convert.ToInt64 accepts any numeric type the driver returns, whereas the unboxing
            // casts in the other classes need an exact long.
            return Convert.ToInt64(base.ExecuteScalar(sql));
        }
    }
}
