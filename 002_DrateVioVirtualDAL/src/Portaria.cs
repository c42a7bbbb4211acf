/*
 * Reads portaria records and calls the database function fnc_portaria_incluiralterardeletar with a
 * parameter row. Select finds one record by its six-part key through the base data-access class.
 * The two Ultima methods return the record with the most recent dtchegada for a driver or a
 * vehicle, leaving out two situacaocarregamento values. Fnc_Portaria_IncluirAlterarDeletar returns
 * the function's result as an integer.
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
    public class Portaria: BaseDALFactory
    {
        public Portaria(PelvivioConnection pConexao) : base(pConexao)
        {
            Tabela = "portaria";
        }
        
        
        public DrateVio.Virtual.Types.Portaria Select(System.Int32 pGrupo, System.Int32 pEmpresa, System.Int32 pFilial, System.Int32 pUnidade, System.Int32 pDiferenciadorNumero, System.Int32 pNumero, string[] pCamposCarregar)
        {
            StringBuilder sql = new StringBuilder();
            
            // The key is grupo, empresa, filial, unidade, diferenciadornumero and numero;
            // conditions after the first are joined with AND.
            sql.AppendLine(DrateVio.Virtual.DAL.ComandoSql.Where.Format("grupo", "int4", DrateVio.Virtual.DAL.ComandoSql.OperadorRelacional.Igual
                                                                                                     ,pGrupo));
            sql.AppendLine(DrateVio.Virtual.DAL.ComandoSql.Where.Format("empresa", "int4", DrateVio.Virtual.DAL.ComandoSql.OperadorRelacional.Igual
                                                                                                       ,pEmpresa, DrateVio.Virtual.DAL.ComandoSql.OperadorLogico.AND));
            sql.AppendLine(DrateVio.Virtual.DAL.ComandoSql.Where.Format("filial", "int4", 
                                                                           DrateVio.Virtual.DAL.ComandoSql.OperadorRelacional.Igual,
                                                                                         pFilial, DrateVio.Virtual.DAL.ComandoSql.OperadorLogico.AND));
            sql.AppendLine(DrateVio.Virtual.DAL.ComandoSql.Where.Format("unidade", "int4", DrateVio.Virtual.DAL.ComandoSql.OperadorRelacional.Igual,pUnidade, 
                                                                                            DrateVio.Virtual.DAL.ComandoSql.OperadorLogico.AND));
            sql.AppendLine(DrateVio.Virtual.DAL.ComandoSql.Where.Format("diferenciadornumero", "int4", DrateVio.Virtual.DAL.ComandoSql.OperadorRelacional.Igual
                                                                                                    ,pDiferenciadorNumero, DrateVio.Virtual.DAL.ComandoSql.OperadorLogico.AND));
            sql.AppendLine(DrateVio.Virtual.DAL.ComandoSql.Where.Format("numero", "int4", DrateVio.Virtual.DAL.ComandoSql.OperadorRelacional.Igual,pNumero, 
                                                                                            DrateVio.Virtual.DAL.ComandoSql.OperadorLogico.AND));
            
            
            // A non-empty column list narrows what is loaded; the six-argument overload passes
            // null and gets the whole row.
            if(pCamposCarregar != null && pCamposCarregar.Length > 0)
                return base.Select<DrateVio.Virtual.Types.Portaria>(sql.ToString(),pCamposCarregar);
            
            return base.Select<DrateVio.Virtual.Types.Portaria>(sql.ToString());
        }
        
        public DrateVio.Virtual.Types.Portaria Select(System.Int32 pGrupo, System.Int32 pEmpresa, System.Int32 pFilial, System.Int32 pUnidade, System.Int32 pDiferenciadorNumero, System.Int32 pNumero)
        {
            return Select(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pNumero, null);
        }
        
        
        public Int64 GeraSequencia()
        {
            string sql = "SELECT Sem sequencia";
            return (Int64)base.ExecuteScalar(sql);
        }
        
        public int Fnc_Portaria_IncluirAlterarDeletar(Fnc_Portaria_IncluirAlterarDeletar_Envio pTypeParametro)
        {
            StringBuilder sql = new StringBuilder();
            
            sql.AppendLine("SELECT * FROM");
            // The text returned by the parameter object's ToPgSqlRowType is concatenated between
            // the parentheses of the function call without any further processing.
            sql.AppendLine("  fnc_portaria_incluiralterardeletar( " + pTypeParametro.ToPgSqlRowType() + ")");
            
            // The scalar result is converted with Convert.ToInt32. The call goes through Generico
            // with the inherited connection rather than through the base ExecuteScalar.
            return Convert.ToInt32(Generico.ExecuteScalar(base.PelvivioConection, sql.ToString()));
        }

        public DrateVio.Virtual.Types.Portaria UltimaPortariaMotorista(string pMotorista)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT * FROM Portaria ");
            // Single quotes in the name are doubled so it stays one SQL literal, and a null name
            // formats as an empty string, giving motorista = ''. Rows without dtchegada and rows
            // whose situacaocarregamento is 7 or 9 are skipped, and ORDER BY dtchegada DESC LIMIT
            // 1 keeps only the latest arrival.
            sql.AppendFormat("WHERE dtchegada IS NOT NULL AND motorista = '{0}' AND situacaocarregamento NOT IN (7,9) ORDER BY dtchegada DESC LIMIT 1 ", pMotorista == null ? null : pMotorista.Replace("'", "''"));

            // SELECT * brings every column, so the entity is filled from the whole row.
            return base.SelectByQueryString<Types.Portaria>(sql.ToString());
        }

        public DrateVio.Virtual.Types.Portaria UltimaPortariaVeiculo(string pVeiculo)
        {
            WhereCollection sql = new WhereCollection();
            // The vehicle is added through WhereCollection as a typed varchar condition, and the
            // two AddLiteral calls append fixed text joined with AND. This gives the same
            // exclusions as the driver lookup.
            sql.Add("veiculo", "varchar", OperadorRelacional.Igual, pVeiculo);
            sql.AddLiteral("dtchegada IS NOT NULL", OperadorLogico.AND);
            sql.AddLiteral("situacaocarregamento NOT IN (7,9)", OperadorLogico.AND);

            string query = string.Format("SELECT grupo, empresa, filial, unidade, numero, diferenciadornumero, dtsaida FROM Portaria WHERE {0} ORDER BY dtchegada DESC LIMIT 1",
                                         sql.ToString());

            // The column names passed here repeat the SELECT list, so only these seven properties
            // are loaded from the row.
            return base.SelectByQueryString<Types.Portaria>(query, "grupo", "empresa", "filial", "unidade", "numero", "diferenciadornumero", "dtsaida");
        }
    }
}
